/*
 * One group of paths together with the permission set to grant on all of them.
 */
using System.Collections.Generic;
using Epic.Release.IO;

namespace Epic.Release.Caching.Distributed
{
    public class KuiperCacheServicePathsData
    {
        public IEnumerable<IPathsForPermissions> PathsForPermissions { get; set; }
        public IDesiredPermissionsSet DesiredPermissionsSet { get; set; }
    }
}
