namespace Epic.Release.Distributed.Settings
{
    using System;
    using System.Runtime.Serialization;
    using Epic.Release.Data;

    /// <summary>
    /// Represents a Gateway Collector configuration.
    /// </summary>
    [DataContract]
    public class GatewayCollector
    {
        /// <summary>
        /// Gets or sets the gateway collector's hostname.
        /// </summary>
        [DataMember]
        public string Hostname { get; set; }

        /// <summary>
        /// Gets or sets the gateway collector's port.
        /// </summary>
        [DataMember]
        public int Port { get; set; }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            // Reject null objects up front.
            if (!(obj is GatewayCollector other))
            {
                // Any object of another type also compares unequal.
                return false;
            }

            // Hostnames are case insensitive.
            return string.Equals(Hostname, other.Hostname, StringComparison.OrdinalIgnoreCase) && Port == other.Port;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // The hash uses the same case-insensitive comparer as Equals. For example, HOST:443
            // and host:443 are equal and must hash alike for dictionaries and sets to treat them
            // as one entry.
            return EqualityHelper.CompositeHashCode(new int[]
            {
                EqualityHelper.GetSafeStringHashCode(StringComparer.OrdinalIgnoreCase, Hostname),
                Port.GetHashCode(),
            });
        }
    }
}
