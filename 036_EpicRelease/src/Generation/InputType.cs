namespace Epic.Release.Generation
{
    /// <summary>
    /// The input control a generated settings form shows for a property.
    /// </summary>
    public enum InputType
    {
        Toggle,
        Time,
        Integer,
        Text,
        TextArea,
        Select
    }
}
