/*
 * Treats two color variables as equal when their names match ignoring case, regardless of their
 * values and display text. The hash uses the same comparer and returns 0 for null.
 */
using System;
using System.Collections.Generic;
using Epic.Release.Data;

namespace Epic.Release.Administration.Web.Branding.Color
{
    internal class ColorVariableNameComparer : IEqualityComparer<IColorVariable>
    {
        public bool Equals(IColorVariable x, IColorVariable y)
        {
            return EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, x?.Name, y?.Name, true);
        }

        public int GetHashCode(IColorVariable obj)
        {
            if (obj == null) return 0;
            return EqualityHelper.GetSafeStringHashCode(StringComparer.OrdinalIgnoreCase, obj.Name, true);
        }
    }
}
