namespace Epic.Release.Generation
{
    /// <summary>
    /// The check a generated form makes on a field before it accepts the form.
    /// </summary>
    public enum ValidationType
    {
        /// <summary>The field must have a value.</summary>
        Required
    }
}
