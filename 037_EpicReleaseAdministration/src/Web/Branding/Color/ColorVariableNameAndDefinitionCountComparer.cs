/*
 * Treats two color variables as equal when their names match ignoring case and they hold the same
 * number of values, whatever those values are.
 */
using System;
using System.Collections.Generic;
using Epic.Release.Data;

namespace Epic.Release.Administration.Web.Branding.Color
{
    internal class ColorVariableNameAndDefinitionCountComparer : IEqualityComparer<IColorVariable>
    {
        public bool Equals(IColorVariable x, IColorVariable y)
        {
            return EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, x?.Name, y?.Name, true)
                   && x?.Definitions.Count == y?.Definitions.Count;
        }

        public int GetHashCode(IColorVariable obj)
        {
            if (obj == null) return 0;
            // The hash combines the same two parts that Equals checks, so variables that compare
            // equal hash alike.
            return EqualityHelper.CompositeHashCode(
                EqualityHelper.GetSafeStringHashCode(StringComparer.OrdinalIgnoreCase, obj.Name, true),
                obj.Definitions.Count.GetHashCode());
        }
    }
}
