using System.Collections.Generic;

namespace Epic.Release.Administration.Web.Branding.Color
{
    /// <summary>
    /// Collection of color variables displayed together on the UI.
    /// </summary>
    public interface IColorGroup
    {
        string DisplayName { get; set; }

        bool Collapsed { get; set; }

        string Description { get; set; }

        IReadOnlyList<IColorVariable> Variables { get; }

        /// <summary>
        /// Matches the RelativePath of the palette holding this group.
        /// </summary>
        string ParentPaletteRelativePath { get; }
    }
}
