namespace Epic.EnterpriseServices.Distributed.Activation
{
    /// <summary>
    /// Represents the configuration for the <see cref="InterconnectInstanceActivator"/>.
    /// </summary>
    public interface IInterconnectInstanceActivatorConfiguration
    {
        /// <summary>
        /// The unversioned name of the instance.
        /// </summary>
        string InstanceName { get; }
        /// <summary>
        /// True if this instance's configuration is managed by Kuiper, else false
        /// </summary>
        bool IsConfigKuiperManaged { get; }
        /// <summary>
        /// True if Chronicles is configured, else false
        /// </summary>
        bool IsChroniclesConfigured { get; }
        /// <summary>
        /// The versioned name of the instance.
        /// </summary>
        string VersionedInstanceName { get; }
        /// <summary>
        /// The website containing the instance.
        /// </summary>
        string Website { get; }
        /// <summary>
        /// True if the Interconnect instance is on an MCM topology.
        /// </summary>
        bool IsMcm { get; }
    }
}
