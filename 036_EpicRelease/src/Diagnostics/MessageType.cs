namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// The kind of a message raised by an automation observable.
    /// </summary>
    public enum MessageType
    {
        Error,
        Warning,
        Verbose,
        Debug,
        Information,
        Success,
        Normal = Information
    }
}
