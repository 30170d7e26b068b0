namespace DorroRio.Internationalization.NameEdit
{
    /// <summary>
    /// Whether a name field must, should or may be filled in.
    /// </summary>
    public enum FieldRequirement
    {
        None = 0,
        Recommended = 1,
        Required = 2,
    }

    /// <summary>
    /// The kind of control a name field is edited in.
    /// </summary>
    public enum NameEditFieldType
    {
        SingleLineText = 0,
        Category = 1,
        Checkbox = 2,
        ConfidentialNameEntry = 3,
    }
}
