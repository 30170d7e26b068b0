/*
 * Converts a registry value object to text with ToString. A null value is rejected with
 * ArgumentNullException rather than passed on as a null string.
 */
using System;
using Epic.Release.Data;

namespace Epic.Release.Distributed.Feature
{
    internal class StringRegistryValueConverter : IOneWayTypeConverter<object, string>
    {
        public string ConvertTo(object data)
        {
            if (data == null)
            {
                throw new System.ArgumentNullException(nameof(data));
            }
            return data.ToString();
        }
    }
}
