/*
 * Holds one named group of color variables, with display settings and the path of its parent
 * palette. It can be printed, compared and rebuilt from PowerShell objects. Equals and GetHashCode
 * look at the same five fields. Rehydrate reads each property by name and passes the Variables
 * property to ColorVariable.RehydrateCollection. RehydrateCollection applies Rehydrate to every
 * item it enumerates.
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
    /// <summary>
    /// This class represents a color group that can be serialized to and deserialized from JSON.
    /// </summary>
    [Serializable]
    public class ColorGroup : IColorGroup
    {
        public string DisplayName { get; set; }

        public bool Collapsed { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// The interface view returns the same array the public setter stores, so a caller using
        /// IColorGroup sees any replaced Variables array at once.
        /// </summary>
        IReadOnlyList<IColorVariable> IColorGroup.Variables => Variables;
        public ColorVariable[] Variables { get; set; }

        public string ParentPaletteRelativePath { get; set; }

        public override string ToString()
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.AppendLine(nameof(ColorGroup));

            stringBuilder.AppendLine($"DisplayName: {DisplayName}");
            stringBuilder.AppendLine($"Collapsed: {Collapsed}");
            stringBuilder.AppendLine($"Description: {Description}");
            stringBuilder.AppendLine($"ParentPaletteRelativePath: {ParentPaletteRelativePath}");

            // Each variable adds its own ToString output after the header lines, so the text for a
            // group grows with its variable count.
            foreach (var variable in Variables)
            {
                stringBuilder.AppendLine(variable.ToString());
            }

            return stringBuilder.ToString();
        }

        #region Equality Members
        public override bool Equals(Object obj)
        {
            var otherGroup = obj as ColorGroup;

            if (otherGroup == null)
            {
                return false;
            }

            // The three string fields are compared ignoring case, so a group named "Primary"
            // equals one named "PRIMARY" when the other fields also match. Collapsed must match
            // exactly, and the variables go to the helper's list comparison.
            return  EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, DisplayName, otherGroup.DisplayName, true)         &&
                    Collapsed == otherGroup.Collapsed                                                                                   &&
                    EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Description, otherGroup.Description, true)         &&
                    EqualityHelper.AreEnumerablesEqual<ColorVariable>(Variables, otherGroup.Variables, false)                            &&
                    EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, ParentPaletteRelativePath, otherGroup.ParentPaletteRelativePath, true);

        }

        public override int GetHashCode()
        {
            // GetHashCode hashes the same fields with the same case-insensitive comparer that
            // Equals uses. Variables?.ToArray() hands the helper null rather than throwing when no
            // array is set.
            return EqualityHelper.CompositeHashCode(
            EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, DisplayName),
            Collapsed.GetHashCode(),
            EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Description),
            EqualityHelper.SafeGetCollectionHashCode(System.Collections.Generic.EqualityComparer<ColorVariable>.Default, Variables?.ToArray()),
            EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, ParentPaletteRelativePath));
        }

        #endregion

        #region Instance rehydration methods
        public static IEnumerable<ColorGroup> RehydrateCollection(PSObject instanceCollection)
        {
            // A null wrapper, or one with no base object, yields null rather than an empty list,
            // so callers must check the result.
            if (instanceCollection?.BaseObject == null)
            {
                return null;
            }

            var iterableInstances = instanceCollection.EnumeratePSObject();
            var instances = new List<ColorGroup>();
            foreach (var item in iterableInstances)
            {
                instances.Add(Rehydrate(item));
            }

            return instances;
        }

        public static ColorGroup Rehydrate(PSObject instance)
        {
            if (instance?.BaseObject == null)
            {
                return null;
            }

            // Collapsed is read as bool and the other scalars as strings. Variables is rebuilt
            // through ColorVariable's own rehydration and stored as an array.
            return new ColorGroup
            {
                DisplayName            = instance.GetPropertyOrDefault<string>("DisplayName"),
                Collapsed              = instance.GetPropertyOrDefault<bool>("Collapsed"),
                Description            = instance.GetPropertyOrDefault<string>("Description"),
                Variables              = ColorVariable.RehydrateCollection(instance.GetPropertyOrDefault<PSObject>("Variables")).ToArray(),
                ParentPaletteRelativePath = instance.GetPropertyOrDefault<string>("ParentPaletteRelativePath")
            };
        }
        #endregion
    }
}
