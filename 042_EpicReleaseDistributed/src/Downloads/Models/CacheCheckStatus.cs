namespace Epic.Release.Distributed.Downloads.Models
{
    /// <summary>
    /// Status of a file on a cache server
    /// </summary>
    public enum CacheCheckStatus
    {
        /// <summary>
        /// The file is in the cache.
        /// </summary>
        InCache = 1,

        /// <summary>
        /// The file is being put into the cache.
        /// </summary>
        InProgress = 2,

        /// <summary>
        /// The cache check failed.
        /// </summary>
        Error = 3
    }
}
