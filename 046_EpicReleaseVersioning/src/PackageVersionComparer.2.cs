/*
 * Reports whether a package's major version is at or above a given major version, answers false
 * for a null package, and leaves the ordering to VersionHelper.
 */
using Epic.Release.Data;

namespace Epic.Release.Versioning
{
    public class PackageVersionComparer : IPackageVersionComparer
    {
        public bool IsMajorVersionGreaterThanOrEqualTo(PackageVersion packageVersion, MajorVersion majorVersion)
        {
            return packageVersion != null
                && VersionHelper.IsGreaterThanOrEqualTo(packageVersion.MajorVersion, majorVersion);
        }
    }
}
