/*
 * Holds one color variable: its name, display text, description, owning palette path and an array
 * of indexed color values. Equals and GetHashCode compare the strings ignoring case, so separately
 * built instances can match when only casing differs. GetStringColorValues turns the definitions
 * back into values ordered by index, and ColorPaletteWriter joins these into a definition line.
 * The static Rehydrate methods rebuild instances property by property from PowerShell-serialized
 * objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Text;
using Epic.Release.Data;
using Epic.Release.Remoting;

namespace Epic.Release.Administration.Web.Branding.Color
{
    /// <inheritdoc cref="IColorVariable"/>
    [Serializable]
    public class ColorVariable : IColorVariable
    {
        /// <summary>
        /// Exposes the same Definitions array through the interface's read-only list type, without
        /// making a copy.
        /// </summary>
        IReadOnlyList<IColorDefinition> IColorVariable.Definitions => Definitions;

        /// <inheritdoc cref="IColorVariable.DisplayName"/>
        public string DisplayName { get; set; }
        /// <inheritdoc cref="IColorVariable.Name"/>
        public string Name { get; set; }
        /// <inheritdoc cref="IColorVariable.Description"/>
        public string Description { get; set; }
        /// <inheritdoc cref="IColorVariable.Definitions"/>
        public ColorDefinition[] Definitions { get; set; }
        /// <inheritdoc cref="IColorVariable.ParentPaletteRelativePath"/>
        public string ParentPaletteRelativePath { get; set; }

        /// <summary>
        /// Constructs a new instance of a <see cref="ColorVariable"/>.
        /// </summary>
        public ColorVariable()
        {
        }

        /// <inheritdoc cref="Object.ToString()" />
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.AppendLine("ColorVariable");
            sb.AppendLine("DisplayName: " + DisplayName);
            sb.AppendLine("Name: " + Name);
            sb.AppendLine("Description: " + Description);
            sb.AppendLine("ParentPaletteRelativePath: " + ParentPaletteRelativePath);
            // Definitions must be set here, because a null array makes this loop throw.
            foreach (var def in Definitions)
            {
                sb.AppendLine(def.ToString());
            }

            return sb.ToString();
        }

        /// <inheritdoc cref="object.Equals(object)" />
        public override bool Equals(object obj)
        {
            if (!(obj is ColorVariable theOtherColorVar))
            {
                return false;
            }

            // Every string field is compared ignoring case, and a difference in any field,
            // including the relative path, makes the two variables unequal.
            return EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, DisplayName, theOtherColorVar.DisplayName, true)
                && EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Name, theOtherColorVar.Name, true)
                && EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Description, theOtherColorVar.Description, true)
                && EqualityHelper.AreEnumerablesEqual(Definitions, theOtherColorVar.Definitions, false)
                && EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, ParentPaletteRelativePath, theOtherColorVar.ParentPaletteRelativePath, true);
        }

        /// <inheritdoc cref="object.GetHashCode"/>
        public override int GetHashCode()
        {
            // Uses the same case-insensitive string comparers as Equals, so variables that compare
            // equal hash alike. A null Definitions array is passed on as null.
            return EqualityHelper.CompositeHashCode(
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, DisplayName),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Name),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Description),
                EqualityHelper.SafeGetCollectionHashCode(EqualityComparer<ColorDefinition>.Default, Definitions?.ToList()),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, ParentPaletteRelativePath));
        }

        /// <summary>
        /// Gets the <see cref="string"/> value of the color.
        /// </summary>
        public IEnumerable<string> GetStringColorValues()
        {
            // Each value goes into the slot named by its Index, so definitions stored out of order
            // still come out in index order. For example, Index 1 = #000 and Index 0 = #fff give
            // [#fff, #000]. Every Index must lie between 0 and Count-1, or this throws.
            var cArr = new string[Definitions.Count()];
            foreach (var definition in Definitions)
            {
                cArr[definition.Index] = definition.ColorValue;
            }
            return cArr;
        }

        /// <summary>
        /// Rehydrates an enumerable of <see cref="ColorVariable"/> from PowerShell serialization.
        /// </summary>
        public static IEnumerable<ColorVariable> RehydrateCollection(PSObject instanceCollection)
        {
            // Returns null rather than an empty list when there is nothing to rehydrate.
            if (instanceCollection?.BaseObject == null)
            {
                return null;
            }

            var psColVariables = RehydrationHelper.EnumeratePSObject(instanceCollection);
            var colVariables = new List<ColorVariable>();
            foreach (var psColVariable in psColVariables)
            {
                // An element with a null base object is added to the list as a null entry.
                colVariables.Add(Rehydrate(psColVariable));
            }

            return colVariables;
        }

        /// <summary>
        /// Rehydrates a <see cref="ColorVariable"/> from PowerShell serialization.
        /// </summary>
        public static ColorVariable Rehydrate(PSObject instance)
        {
            // A null instance, or one without a base object, yields null.
            if (instance?.BaseObject == null)
            {
                return null;
            }
            // Each property is read by its C# name, and a property missing from the serialized
            // object gets the helper's default.
            return new ColorVariable()
            {
                DisplayName = RehydrationHelper.GetPropertyOrDefault<string>(instance, nameof(DisplayName)),
                Name = RehydrationHelper.GetPropertyOrDefault<string>(instance, nameof(Name)),
                Description = RehydrationHelper.GetPropertyOrDefault<string>(instance, nameof(Description)),
                Definitions = ColorDefinition.RehydrateCollection(
                    RehydrationHelper.GetPropertyOrDefault<PSObject>(instance, nameof(Definitions))).ToArray(),
                ParentPaletteRelativePath = RehydrationHelper.GetPropertyOrDefault<string>(instance, nameof(ParentPaletteRelativePath))
            };
        }
    }
}
