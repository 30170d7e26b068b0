using Epic.Release.Distributed.ActionJobs;

namespace Epic.Release.Distributed.Downloads.Models
{
    /// <summary>
    /// PackageSourceId is null when no source was used, as in the busy downloader's result.
    /// </summary>
    class DistributedPackageDownloadResult
    {
        public int? PackageSourceId { get; set; }

        public DistributedActionStatus ActionStatus { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether we should log download statistics.
        /// </summary>
        /// <value>
        /// True if we should log download statistics, false if not.
        /// </value>
        public bool ShouldLogDownloadStatistics { get; set; }
    }
}
