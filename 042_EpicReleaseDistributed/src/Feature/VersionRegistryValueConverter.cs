using System;
using Epic.Release.Data;

namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// Value converter for converting raw registry values to versioning values.
    /// </summary>
    internal class VersionRegistryValueConverter : IOneWayTypeConverter<object, Version>
    {
        /// <inheritdoc />
        public Version ConvertTo(object data)
        {
            //We want a failed conversion to throw an exception, so don't use
            //the TryParse static method
            return Version.Parse(data?.ToString());
        }
    }
}
