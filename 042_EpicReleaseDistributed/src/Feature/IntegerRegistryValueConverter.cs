/*
 * Converts a registry value object to a long with Convert.ToInt64 and rejects null. Strings are
 * parsed, and out-of-range values throw.
 */
using System;
using Epic.Release.Data;

namespace Epic.Release.Distributed.Feature
{
    internal class IntegerRegistryValueConverter : IOneWayTypeConverter<object, long>
    {
        public long ConvertTo(object data)
        {
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }

            return Convert.ToInt64(data);
        }
    }
}
