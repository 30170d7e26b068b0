/*
 * Treats two color groups as equal when their display names match ignoring case. Hash codes use
 * the same case-insensitive comparer, so equal groups hash alike, and a null group hashes to 0.
 */
using System;
using System.Collections.Generic;
using Epic.Release.Data;

namespace Epic.Release.Administration.Web.Branding.Color
{
    internal class ColorGroupNameComparer : IEqualityComparer<IColorGroup>
    {
        public bool Equals(IColorGroup lhs, IColorGroup rhs)
        {
            return EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, lhs?.DisplayName, rhs?.DisplayName, true);
        }

        public int GetHashCode(IColorGroup obj)
        {
            if (obj == null) return 0;

            return EqualityHelper.GetSafeStringHashCode(StringComparer.OrdinalIgnoreCase, obj.DisplayName, true);
        }
    }
}
