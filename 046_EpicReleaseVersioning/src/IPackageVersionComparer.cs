namespace Epic.Release.Versioning
{
    /// <summary>
    /// Provides <see cref="PackageVersion"/> comparisons.
    /// </summary>
    public interface IPackageVersionComparer
    {
        /// <summary>
        /// Checks if a <see cref="PackageVersion"/> has a major version greated than or equal to a <see cref="MajorVersion"/>.
        /// </summary>
        /// <param name="packageVersion">The <see cref="PackageVersion"/> to check.</param>
        /// <param name="majorVersion">The <see cref="MajorVersion"/> to check against.</param>
        /// <returns>True if the <see cref="PackageVersion"/> has a major version greated than or equal to the <see cref="MajorVersion"/>. False otherwise.</returns>
        bool IsMajorVersionGreaterThanOrEqualTo(PackageVersion packageVersion, MajorVersion majorVersion);
    }
}
