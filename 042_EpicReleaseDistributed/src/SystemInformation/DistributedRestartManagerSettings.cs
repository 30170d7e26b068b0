namespace Epic.Release.Distributed.SystemInformation
{
    /// <summary>
    /// Data file to store information about restart attempts for distributed actions.
    /// </summary>
    internal class DistributedRestartManagerSettings
    {
        /// <summary>
        /// Restart attempts count
        /// </summary>
        public int RestartAttemptCount { get; set; }

        /// <summary>
        /// Timestamp of last restart request.
        /// </summary>
        public System.DateTime? LastRestartRequestedTimestamp { get; set; }
    }
}
