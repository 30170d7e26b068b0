/*
 * Input for the permissions action: path groups, user choice, and the current package install
 * directory.
 */
using System.Collections.Generic;

namespace Epic.Release.Caching.Distributed
{
    public class KuiperCacheServicePermissionsData
    {
        public IEnumerable<KuiperCacheServicePathsData> PathsForPermissions { get; set; }
        /// <summary>
        /// This name is passed on only when UseApplicationPoolIdentity is false.
        /// </summary>
        public string User { get; set; } = string.Empty;
        public bool UseApplicationPoolIdentity { get; set; }
        public string CurrentPackageInstallDirectory { get; set; }
    }
}
