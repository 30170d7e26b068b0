namespace Epic.Release.Versioning
{
    /// <summary>
    /// A comparer for Code Package Versions
    /// </summary>
    public class PackageVersionComparer : IPackageVersionComparer
    {
        /// <inheritdoc />
        public bool IsMajorVersionGreaterThanOrEqualTo(PackageVersion packageVersion, MajorVersion majorVersion)
        {
            // A null package version returns false instead of throwing.
            return packageVersion != null && VersionHelper.IsGreaterThanOrEqualTo(packageVersion.MajorVersion, majorVersion);
        }
    }
}
