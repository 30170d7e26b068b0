namespace Epic.Release.Administration.Web.Branding.Color
{
    /// <summary>
    /// Represents a single color value and it's relation to a palette and variable
    /// </summary>
    public interface IColorDefinition
    {
        int Index { get; }

        string ColorValue { get; }
        /// <summary>
        /// Links the definition back to the RelativePath of its palette.
        /// </summary>
        string ParentPaletteRelativePath { get; }
    }
}
