/*
 * Holds one indexed color value tied to a palette by a relative path, with value equality and a
 * way to rebuild instances from PowerShell objects. Equals and GetHashCode both use the ordinal
 * ignore-case comparer on the two strings, so definitions that differ only in letter case are
 * equal and hash alike. RehydrateCollection enumerates a PSObject collection and hands each
 * element to Rehydrate, which reads each property by name.
 */
using Epic.Release.Data;
using Epic.Release.Remoting;
using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.Text;

namespace Epic.Release.Administration.Web.Branding.Color
{
    [Serializable]
    public class ColorDefinition : IColorDefinition
    {
        public int Index { get; set; }
        public string ColorValue { get; set; }
        public string ParentPaletteRelativePath { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.AppendLine("ColorDefinition");
            sb.AppendLine(string.Format("Index: {0}", Index));
            sb.AppendLine("ColorValue: " + ColorValue);
            sb.AppendLine("ParentPaletteRelativePath: " + ParentPaletteRelativePath);
            return sb.ToString();
        }

        public override bool Equals(object obj)
        {
            var compared = obj as ColorDefinition;
            if (compared == null)
            {
                return false;
            }

            // Index must match exactly, and the strings use the same comparer as GetHashCode,
            // which keeps equal objects producing equal hashes.
            return Index == compared.Index &&
                EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, ColorValue, compared.ColorValue, true) &&
                EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, ParentPaletteRelativePath, compared.ParentPaletteRelativePath, true);
        }

        public override int GetHashCode()
        {
            return EqualityHelper.CompositeHashCode(
                Index.GetHashCode(),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, ColorValue),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, ParentPaletteRelativePath));
        }

        public static IEnumerable<ColorDefinition> RehydrateCollection(PSObject instanceCollection)
        {
            // A null wrapper, or one without a base object, yields null rather than an empty list,
            // so callers must check for null.
            if (instanceCollection?.BaseObject == null)
            {
                return null;
            }

            var psObjectCollection = RehydrationHelper.EnumeratePSObject(instanceCollection);

            var result = new List<ColorDefinition>();

            foreach (var psObject in psObjectCollection)
            {
                // An element without a base object makes Rehydrate return null, which is added to
                // the list as a null entry.
                result.Add(Rehydrate(psObject));
            }

            return result;
        }

        public static ColorDefinition Rehydrate(PSObject instance)
        {
            if (instance?.BaseObject == null)
            {
                return null;
            }

            // Each property is looked up by the member's own name via nameof, so renaming a member
            // also changes the property name read from the PowerShell object.
            return new ColorDefinition
            {
                Index = RehydrationHelper.GetPropertyOrDefault<int>(instance, nameof(Index)),
                ColorValue = RehydrationHelper.GetPropertyOrDefault<string>(instance, nameof(ColorValue)),
                ParentPaletteRelativePath = RehydrationHelper.GetPropertyOrDefault<string>(instance, nameof(ParentPaletteRelativePath))
            };
        }
    }
}
