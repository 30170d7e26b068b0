using System.Collections.Generic;

namespace Epic.Release.Administration.Web.Branding.Color
{
    /// <summary>
    /// Particular variable instance, instance has a number of possible actual values ( <see cref="ColorDefinition"/>)
    /// </summary>
    public interface IColorVariable
    {
        /// <summary>
        /// Display name a human friendly value if is available , may be used on a UI.
        /// </summary>
        string DisplayName { get; }
        /// <summary>
        /// Name of the variable as it would appear in the less files.
        /// </summary>
        string Name { get; }
        /// <summary>
        /// A description providing more detail about what the variable is used for , this may be used on a UI.
        /// </summary>
        string Description { get; }

        /// <summary>
        /// All candidate values for this variable. GetStringColorValues exposes them as strings.
        /// </summary>
        IReadOnlyList<IColorDefinition> Definitions { get; }
        /// <summary>
        /// Matches the RelativePath of the palette holding this variable, as groups and definitions
        /// do.
        /// </summary>
        string ParentPaletteRelativePath { get; }

        IEnumerable<string> GetStringColorValues();
    }
}
