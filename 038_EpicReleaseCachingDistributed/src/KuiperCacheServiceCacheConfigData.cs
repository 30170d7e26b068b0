/*
 * Plain settable input for the cache configuration action: cache URLs, cleanup interval, file
 * locations, and the IIS pool, site and application names.
 */
using System.Collections.Generic;

namespace Epic.Release.Caching.Distributed
{
    public class KuiperCacheServiceCacheConfigData
    {
        public IReadOnlyCollection<string> KuiperUrls { get; set; }
        public int CacheCleanupIntervalHours { get; set; }
        public string CacheFilesLocation { get; set; }
        public string CacheConfigLocation { get; set; }

        public string ApplicationPoolName { get; set; }
        public string WebsiteName { get; set; }
        public string ApplicationName { get; set; }
    }
}
