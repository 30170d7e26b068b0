/*
 * Inputs for the settings-copy action: target install directory, IIS site and application names,
 * and the cache root used for logs.
 */
namespace Epic.Release.Caching.Distributed
{
    public class KuiperCacheServiceSettingsCopyData
    {
        public string CurrentPackageInstallDirectory { get; set; }

        public string WebsiteName { get; set; }

        public string ApplicationName { get; set; }

        public string CacheFileRootLocation { get; set; }
    }
}
