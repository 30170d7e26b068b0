using System;

namespace Epic.Release.Distributed.Downloads.Models
{
    /// <summary>
    /// One source's cache check outcome. DownloadRate stays null when no rate was calculated.
    /// </summary>
    public class SingleDownloadSourceCheckResult
    {
        /// <summary>
        /// Gets or sets the Id of the Package Source
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the timestamp that was used in the cache check
        /// </summary>
        public DateTime Timestamp { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether or not the cache check succeeded
        /// </summary>
        public bool HasAccess { get; set; }

        /// <summary>
        /// Gets or sets the download rate that was calculated, if applicable
        /// </summary>
        public long? DownloadRate { get; set; }
    }
}
