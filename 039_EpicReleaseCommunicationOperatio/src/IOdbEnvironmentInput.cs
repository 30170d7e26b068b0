namespace Epic.Release.Communication.OperationalDatabase
{
    /// <summary>
    /// The values needed to represent a single operational database environment (ECF)
    /// </summary>
    public interface IOdbEnvironmentInput
    {
        /// <summary>
        /// Gets the ID of this environment
        /// </summary>
        string Id { get; }

        /// <summary>
        /// Gets the hostname of the ecf
        /// </summary>
        string Hostname { get; }

        /// <summary>
        /// Gets the port of this environment
        /// </summary>
        int Port { get; }

        /// <summary>
        /// Gets the timezone of this environment
        /// </summary>
        string TimeZone { get; }

        /// <summary>
        /// Gets the fixed key for this environment
        /// NOTE: This is a no-op unless a specific branch has code to do this. For the moment, Tapestry
        /// does not do this, but we do have code in SGF to test its implementation.
        /// </summary>
        string FixedKey { get; }

        /// <summary>
        /// Gets the Tls Preference options this environment supports
        /// </summary>
        TlsPreferenceOptions TlsPreference { get; }

        /// <summary>
        /// Gets the value that tells us if the EKI should CHECK if the hostname certificate is revoked or not for this environment
        /// </summary>
        bool TlsRequireCrl { get; }

        /// <summary>
        /// Gets a value indicating whether or not the ecf proxy service should be used when 
        /// making the connection to ODB
        /// </summary>
        bool EcfProxyEnabled { get; }
    }
}
