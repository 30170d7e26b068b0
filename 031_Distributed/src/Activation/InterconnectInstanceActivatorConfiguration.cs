using Epic.Release.Activation;

namespace Epic.EnterpriseServices.Distributed.Activation
{
    /// <summary>
    /// Represents the configuration for the <see cref="InterconnectInstanceActivator"/>.
    /// </summary>
    public class InterconnectInstanceActivatorConfiguration : IInterconnectInstanceActivatorConfiguration
    {
        /// <summary>
        /// Constructs an <see cref="InterconnectInstanceActivatorConfiguration"/>.
        /// </summary>
        /// <param name="website">The website containing the instance</param>
        /// <param name="instanceName">The unversioned name of the instance.</param>
        /// <param name="versionedInstanceName">The versioned name of the instance.</param>
        /// <param name="isChroniclesConfigured">True if Chronicles is configured, else false.</param>
        /// <param name="isConfigKuiperManaged">True if this instance's configuration is managed by Kuiper, else false.</param>
        /// <param name="isMcm">True if the Interconnect instance is on an MCM topology.</param>
        public InterconnectInstanceActivatorConfiguration(
            string website,
            string instanceName,
            string versionedInstanceName,
            bool isConfigKuiperManaged,
            bool isChroniclesConfigured,
            bool isMcm)
        {
            // Empty strings are rejected as well as null, both reported as ArgumentNullException.
            if(string.IsNullOrEmpty(website))
            {
                throw new System.ArgumentNullException(nameof(website));
            }
            if(string.IsNullOrEmpty(instanceName))
            {
                throw new System.ArgumentNullException(nameof(instanceName));
            }
            if(string.IsNullOrEmpty(versionedInstanceName))
            {
                throw new System.ArgumentNullException(nameof(versionedInstanceName));
            }
            Website = website;
            InstanceName = instanceName;
            VersionedInstanceName = versionedInstanceName;
            // The two boolean parameters come in the opposite order to the documentation: Kuiper
            // management first, then Chronicles.
            IsConfigKuiperManaged = isConfigKuiperManaged;
            IsChroniclesConfigured = isChroniclesConfigured;
            // All values are fixed at construction; the flags are passed unchanged to the instance
            // package promoter.
            IsMcm = isMcm;
        }

        /// <summary>
        /// The website containing the instance.
        /// </summary>
        public string Website { get; }

        /// <summary>
        /// The unversioned name of the instance.
        /// </summary>
        public string InstanceName { get; }

        /// <summary>
        /// The versioned name of the instance.
        /// </summary>
        public string VersionedInstanceName { get; }

        /// <summary>
        /// True if this instance's configuration is managed by Kuiper, else false
        /// </summary>
        public bool IsConfigKuiperManaged { get; }

        /// <summary>
        /// True if Chronicles is configured, else false
        /// </summary>
        public bool IsChroniclesConfigured { get; }

        /// <summary>
        /// True if the Interconnect instance is on an MCM topology.
        /// </summary>
        public bool IsMcm { get; }
    }
}
