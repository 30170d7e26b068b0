using Epic.Release.Distributed.ActionJobs;

namespace Epic.Release.Distributed.Downloads.Models
{
    public class DownloadFileResult
    {
        /// <summary>
        /// Gets the identifier of the package source that was used, if a valid source is found.
        /// If the file is already cached, the timestamp doesn't need to be updated so no package source is needed
        /// </summary>
        public int? PackageSourceId { get; set; }

        /// <summary>
        /// Gets the status of this result, whether the packages were downloaded or were already cached
        /// </summary>
        public DistributedActionStatus Status { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether we should log download statistics.
        /// </summary>
        /// <value>
        /// True if we should log download statistics, false if not.
        /// </value>
        public bool ShouldLogDownloadStatistics { get; set; }

        /// <summary>
        /// Defaults to no source, Unknown status and no statistics logging, so an unset result
        /// carries no real status.
        /// </summary>
        public DownloadFileResult() : this(null, DistributedActionStatus.None, false)
        {
        }

        /// <summary>
        /// A null packageSourceId is valid: a file already in the cache needs no source.
        /// </summary>
        public DownloadFileResult(int? packageSourceId, DistributedActionStatus status, bool logStatistics)
        {
            PackageSourceId = packageSourceId;
            Status = status;
            ShouldLogDownloadStatistics = logStatistics;
        }
    }
}
