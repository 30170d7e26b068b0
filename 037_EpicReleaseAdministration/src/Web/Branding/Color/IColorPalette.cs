/*
 * Declares a palette of color groups tied to a file's relative path and version. It offers
 * validation, lookup and flattening of the palette's variables, and merging against a second
 * palette that AddNew and RemoveUnsupported take as their reference.
 */
using System.Collections.Generic;

using Epic.Release.IO;

namespace Epic.Release.Administration.Web.Branding.Color
{
    /// <summary>
    /// Contains a set of related color definitions.
    /// </summary>
    public interface IColorPalette
    {
        string RelativePath { get; }
        System.Version Version { get; }
        IReadOnlyList<IColorGroup> Groups { get; }
        string ErrorMessage { get; }

        bool IsValid();
        List<IColorVariable> GetColorVariables();
        List<IColorVariable> GetSortedColorVariables();
        bool IsValidHex(string value);

        bool TryGetResolveToHexValue(IColorDefinition definition, out string hexResolvedTo);
        bool TryGetVariableByName(string name, out ColorVariable foundVariable);
        void AddNew(IColorPalette sourceColorPalette);
        void RemoveUnsupported(IColorPalette sourceColorPalette);
        /// <summary>
        /// The caller supplies the comparer, so which group a variable is matched to depends on the
        /// equality it defines.
        /// </summary>
        bool TryGetGroupForVariable(IColorVariable variable, IEqualityComparer<IColorVariable> comparer, out ColorGroup foundGroup);
    }
}
