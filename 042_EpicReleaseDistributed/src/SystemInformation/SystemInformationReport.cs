namespace Epic.Release.Distributed.SystemInformation
{
    /// <summary>
    /// Provides information about the machine that the <see cref="DistributedAgent"/> is installed on.
    /// </summary>
    public class SystemInformationReport
    {
        /// <summary>
        /// Gets or sets the machine's domain name.
        /// </summary>
        /// <remarks>This is the result from a call to the system API "gethostname".</remarks>
        public string FullyQualifiedHostname { get; set; }

        /// <summary>
        /// Gets or sets the machine's processor specifications.
        /// </summary>
        public SystemProcessorSpecifications ProcessorSpecifications { get; set; }

        /// <summary>
        /// Gets or sets the size of the machine's RAM in bytes.
        /// </summary>
        public long? RamCapacity { get; set; }

        /// <summary>
        /// Gets or sets the machine's operating system specifications.
        /// </summary>
        public SystemOsSpecifications OsSpecifications { get; set; }

        /// <summary>
        /// Gets or sets the latency between the client agent and the app-sync.
        /// </summary>
        public long? ClientLatency { get; set; }

        /// <summary>
        /// Gets or sets the number of pings attempted back to the app-sync.
        /// </summary>
        public int? PingsAttempted { get; set; }

        /// <summary>
        /// Gets or sets the number of pings received back from the app-sync.
        /// </summary>
        public int? PingsReceived { get; set; }

        /// <summary>
        /// Gets or sets the installed applications on the machine.
        /// </summary>
        public InstalledApplicationData[] ApplicationsInstalled { get; set; }
    }
}
