using System;

namespace Epic.Release.Distributed.AppSync.Versioning
{
    // Satellite has pivoted from supporting side-by-side versioning on *minor* version changes, to only *major* version changes.
    // Therefore, most Satellite directory/key locations should be based on a "representative" version number,
    // where all *possible* minor versions are projected onto a known minor version number.
    // When calling Satellite library methods, then, the minor version number is irrelevant. All methods will only concern themselves with the major version.
    /// <summary>
    /// This class contains helper methods around the "major" side-by-side support within Satellite.
    /// </summary>
    /// <remarks>
    /// Any code that deals with app major versions should use these helper methods to calculate all "directory" locations,
    /// as opposed to using the app's actual version to compute all file/directory/registry paths.
    /// </remarks>
    public static class MajorSideBySide
    {
        /// <summary>Returns a representative version string for the specified version.</summary>
        /// <param name="v">The version of the Satellite from which to determine the "representative" version.</param>
        /// <returns>A representative version given the specified version number.</returns>
        /// <exception cref="ArgumentNullException">The value of <paramref name="v"/> was <c>null</c>.</exception>
        public static string GetRepresentativeVersionString(Version v)
        {
            // Checked here as well so the exception names this method's parameter.
            if (v == null) throw new ArgumentNullException(paramName: nameof(v));
            // ToString(1) keeps only the major part, e.g. version 4.7 becomes "4".
            return GetRepresentativeVersion(v).ToString(1); // Major.0 --> Major
        }

        /// <summary>Returns a representative version of the specified version.</summary>
        /// <param name="v">The version of the Satellite from which to determine the "representative" version.</param>
        /// <returns>A representative version given the specified version number.</returns>
        /// <exception cref="ArgumentNullException">The value of <paramref name="v"/> was <c>null</c>.</exception>
        public static Version GetRepresentativeVersion(Version v)
        {
            if (v == null) throw new ArgumentNullException(paramName: nameof(v));
            // Only the major part is used, so 4.1 and 4.9 map to the same representative version.
            return GetRepresentativeVersion(v.Major);
        }

        /// <summary>Returns a representative version for the specified major version.</summary>
        /// <param name="majorVersion">A Satellite major version.</param>
        /// <returns>A representative version given the specified <paramref name="majorVersion"/> number.</returns>
        /// <exception cref="ArgumentOutOfRangeException">The value of <paramref name="majorVersion"/> was less than 1.</exception>
        public static Version GetRepresentativeVersion(int majorVersion)
        {
            // Zero or negative majors are rejected, so a version like 0.5 throws here.
            if (majorVersion < 1) throw new ArgumentOutOfRangeException(paramName: nameof(majorVersion), actualValue: majorVersion, message: "Must be positive");
            // The minor is always 0, e.g. major 4 gives 4.0.
            return new Version(major: majorVersion, minor: 0);
        }

        /// <summary>Determines whether two versions of Satellite can run concurrently.</summary>
        /// <param name="v1">One Satellite version to check.</param>
        /// <param name="v2">The other Satellite version to check.</param>
        /// <returns><c>True</c> if they can run concurrently across Satellite agents, otherwise <c>false</c>.</returns>
        /// <exception cref="ArgumentNullException">The value of <paramref name="v1"/> or <paramref name="v2"/> was <c>null</c>.</exception>
        public static bool CanRunConcurrently(Version v1, Version v2)
        {
            // Both arguments are checked before any projection so the exception names the null
            // one.
            if (v1 == null) throw new ArgumentNullException(paramName: nameof(v1));
            if (v2 == null) throw new ArgumentNullException(paramName: nameof(v2));
            // If they're *not* side-by-side with each other, they can run concurrently.
            return (GetRepresentativeVersion(v1) != GetRepresentativeVersion(v2));
        }
    }
}
