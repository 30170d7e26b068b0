/*
 * Input for the cleanup action: the directory name to keep, the root to scan, and the IIS site and
 * application.
 */
namespace Epic.Release.Caching.Distributed
{
    public class KuiperCacheServiceCleanupData
    {
        public string CurrentPackageDirectoryName { get; set; }
        public string RootInstallDirectory { get; set; }

        public string WebsiteName { get; set; }
        public string ApplicationName { get; set; }
    }
}
