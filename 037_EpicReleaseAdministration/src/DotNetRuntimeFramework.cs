/*
 * Describes one runtime with value equality: two instances are equal when their Names match by
 * case-sensitive ordinal comparison and their Versions are equal. The hash code is built from the
 * same two properties.
 */
using System;
using Epic.Release.Data;

namespace Epic.Release.Administration
{
    public class DotNetRuntimeFramework
    {
        public string Name { get; set; }

        public Version Version { get; set; }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // The as cast also accepts instances of derived types.
            var other = obj as DotNetRuntimeFramework;
            if (other == null)
            {
                return false;
            }

            if (Name != other.Name)
            {
                return false;
            }

            // System.Version's != operator compares values and handles null on either side.
            if (Version != other.Version)
            {
                return false;
            }

            return true;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Both properties are settable, so changing either one after the object is stored in a
            // hash set or used as a dictionary key leaves it in the wrong bucket.
            int hash = EqualityHelper.CompositeHashCode(
                EqualityHelper.SafeGetHashCode(Name),
                EqualityHelper.SafeGetHashCode(Version));
            return hash;
        }
    }
}
