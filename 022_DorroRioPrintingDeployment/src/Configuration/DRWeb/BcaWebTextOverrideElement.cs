/*
 * Represents one text override with a property name, display name and value, and gives it value
 * equality. Two instances match when all three strings match under
 * StringComparer.OrdinalIgnoreCase, and hash codes are built from the same three strings with the
 * same comparer.
 */
namespace DorroRio.Printing.Deployment.Configuration.DRWeb
{
    using System;
    using System.Xml.Serialization;
    using Epic.Release.Data;

    [Serializable]
    public class BcaWebTextOverrideElement
    {
        /// <summary>
        /// Names start as empty strings and Value as null; the two-argument form also leaves Value
        /// null.
        /// </summary>
        public BcaWebTextOverrideElement()
        {
            this.PropertyName = string.Empty;
            this.DisplayName = string.Empty;
            this.Value = null;
        }

        public BcaWebTextOverrideElement(string propName, string displayName)
        {
            this.PropertyName = propName;
            this.DisplayName = displayName;
            this.Value = null;
        }

        public string DisplayName { get; set; }

        public string PropertyName { get; set; }

        public string Value { get; set; }

        public override bool Equals(object obj)
        {
            BcaWebTextOverrideElement instanceToCompare = obj as BcaWebTextOverrideElement;
            if (instanceToCompare == null)
            {
                return false;
            }

            return EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.DisplayName, instanceToCompare.DisplayName, false)
                && EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.PropertyName, instanceToCompare.PropertyName, false)
                && EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.Value, instanceToCompare.Value, false);
        }

        /// <summary>
        /// Must stay in step with Equals, using the same fields and the same comparer. Changing any
        /// property while the instance is a key in a hash set or dictionary strands it under its
        /// old hash.
        /// </summary>
        public override int GetHashCode()
        {
            return EqualityHelper.CompositeHashCode(
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.DisplayName),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.PropertyName),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.Value));
        }
    }
}
