using Epic.Release.Text;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Epic.Release.Versioning
{
    /// <summary>
    /// Convenience methods for with <see cref="Version"/>.
    /// </summary>
    public static class VersionHelper
    {
        public static MajorVersion MinimumMajorVersion
        {
            get
            {
                return OrderedVersions[0];
            }
        }

        public static MajorVersion MaximumMajorVersion
        {
            get
            {
                return OrderedVersions[OrderedVersions.Count - 1];
            }
        }

        internal static int GetSortKey(MajorVersion majorVersion)
        {
            // The enum value is the ordering key, so the order of the major versions follows the
            // numeric values.
            return (int)majorVersion;
        }

        /// <summary>
        /// Gets a version with only the <see cref="Version.Major"/> and <see cref="Version.Minor"/> components.
        /// </summary>
        /// <param name="fullVersion">Version from which to extract the major version.</param>
        /// <returns>New version with only the major and minor version and no build nor revision.</returns>
        public static Version GetMajorIUVersion(this Version fullVersion)
        {
            if (fullVersion == null)
            {
                throw new ArgumentNullException("fullVersion");
            }
            return new Version(fullVersion.Major, fullVersion.Minor);
        }

        public static IEnumerable<MajorVersion> GetAllGreaterThanOrEqualTo(this MajorVersion minimumVersion)
        {
            ThrowIfUndefinedOrNone(minimumVersion, "minimumVersion");
            HashSet<MajorVersion> set = new HashSet<MajorVersion>();
            foreach (MajorVersion version in Enum.GetValues(typeof(MajorVersion)))
            {
                if (version != MajorVersion.None && version.IsGreaterThanOrEqualTo(minimumVersion))
                {
                    set.Add(version);
                }
            }
            // Includes the minimum itself.
            return set;
        }

        public static MajorVersion GetMajorVersion(this Version fullVersion)
        {
            if (fullVersion == null)
            {
                throw new ArgumentNullException("fullVersion");
            }
            int majorVersionValue = fullVersion.Major;
            return GetMajorVersion(majorVersionValue);
        }

        public static MajorVersion GetMajorVersion(int majorVersionInt)
        {
            // Any value not defined in the enum maps to None rather than throwing.
            MajorVersion majorVersion = (MajorVersion)majorVersionInt;
            if (Enum.IsDefined(typeof(MajorVersion), majorVersion))
            {
                return majorVersion;
            }
            return MajorVersion.None;
        }

        public static MajorVersion GetMajorVersion(string version)
        {
            if (string.IsNullOrEmpty(version))
            {
                return MajorVersion.None;
            }
            // Version.Parse throws if the canonical form cannot be parsed.
            return GetMajorVersion(Version.Parse(MinimalPackageVersion.ConvertToCanonicalPackageVersion(version)));
        }

        public static string GetMajorFolderVersion(this MajorVersion majorVersion)
        {
            ThrowIfUndefinedOrNone(majorVersion, "majorVersion");
            // Splits the value into tens and units digits; for example 102 gives "10.2".
            return $"{(int)majorVersion / 10}.{(int)majorVersion % 10}";
        }

        public static string GetMajorFolderVersion(this Version version)
        {
            return GetMajorFolderVersion((MajorVersion)version.Major);
        }

        public static bool TryGetFromMajorFolderVersion(string version, out MajorVersion majorVersion)
        {
            var components = version.Split('.');
            if (components.Length < 2)
            {
                majorVersion = MajorVersion.None;
                return false;
            }
            // Joins the first two components back together; for example "10.2" gives 102.
            if (int.TryParse(components[0] + components[1], out var intVersion))
            {
                majorVersion = GetMajorVersion(intVersion);
                if (majorVersion != MajorVersion.None)
                {
                    return true;
                }
            }
            majorVersion = MajorVersion.None;
            return false;
        }

        public static MajorVersion GetNext(this MajorVersion majorVersion)
        {
            ThrowIfUndefinedOrNone(majorVersion, "majorVersion");
            int nextMajorVersionOrdinal = OrderedVersions.IndexOf(majorVersion) + 1;
            // The last major version has no next one and returns None.
            if (OrderedVersions.Count > nextMajorVersionOrdinal)
            {
                return OrderedVersions[nextMajorVersionOrdinal];
            }
            return MajorVersion.None;
        }

        public static MajorVersion GetPrevious(this MajorVersion majorVersion)
        {
            ThrowIfUndefinedOrNone(majorVersion, "majorVersion");
            int previousMajorVersionOrdinal = OrderedVersions.IndexOf(majorVersion) - 1;
            if (previousMajorVersionOrdinal > -1)
            {
                return OrderedVersions[previousMajorVersionOrdinal];
            }
            return MajorVersion.None;
        }

        public static bool IsGreaterThan(this MajorVersion majorVersion, MajorVersion otherMajorVersion)
        {
            ThrowIfUndefinedOrNone(majorVersion, "majorVersion");
            ThrowIfUndefinedOrNone(otherMajorVersion, "otherMajorVersion");
            return GetSortKey(majorVersion) > GetSortKey(otherMajorVersion);
        }

        public static bool IsGreaterThanOrEqualTo(this MajorVersion majorVersion, MajorVersion otherMajorVersion)
        {
            ThrowIfUndefinedOrNone(majorVersion, "majorVersion");
            ThrowIfUndefinedOrNone(otherMajorVersion, "otherMajorVersion");
            return GetSortKey(majorVersion) >= GetSortKey(otherMajorVersion);
        }

        public static bool IsLessThanOrEqualTo(this MajorVersion majorVersion, MajorVersion otherMajorVersion)
        {
            ThrowIfUndefinedOrNone(majorVersion, "majorVersion");
            ThrowIfUndefinedOrNone(otherMajorVersion, "otherMajorVersion");
            return GetSortKey(majorVersion) <= GetSortKey(otherMajorVersion);
        }

        public static bool IsLessThan(this MajorVersion majorVersion, MajorVersion otherMajorVersion)
        {
            ThrowIfUndefinedOrNone(majorVersion, "majorVersion");
            ThrowIfUndefinedOrNone(otherMajorVersion, "otherMajorVersion");
            return GetSortKey(majorVersion) < GetSortKey(otherMajorVersion);
        }

        public static Version ToVersion(this MajorVersion majorVersion)
        {
            ThrowIfUndefinedOrNone(majorVersion, "majorVersion");
            return new Version((int)majorVersion, 0, 0);
        }

        public static void ThrowIfUndefinedOrNone(MajorVersion majorVersion, string argumentName)
        {
            if (majorVersion == MajorVersion.None || !Enum.IsDefined(typeof(MajorVersion), majorVersion))
            {
                throw new ArgumentOutOfRangeException(argumentName, majorVersion, "The major version must be a defined major version, and may not be None.");
            }
        }

        /// <summary>
        /// Every defined major version except None, in sort-key order, so index 0 is the minimum.
        /// </summary>
        internal static readonly ReadOnlyCollection<MajorVersion> OrderedVersions = new ReadOnlyCollection<MajorVersion>(Enum.GetValues(typeof(MajorVersion)).Cast<MajorVersion>()
                                                                                                                          .Except(new[] { MajorVersion.None })
                                                                                                                          .OrderBy(majorVersion => GetSortKey(majorVersion))
                                                                                                                          .ToArray());

        /// <summary>
        /// Gets the max version for the suite of versions.
        /// </summary>
        /// <param name="versions">Set of versions to search in.</param>
        /// <returns>The max version from within the set of versions.</returns>
        /// <exception cref="System.ArgumentNullException"><paramref name="versions"/> was <see langword="null"/>.</exception>
        public static Version GetMaxVersion(IEnumerable<Version> versions)
        {
            if (versions == null)
            {
                throw new ArgumentNullException("versions");
            }
            // An empty sequence returns 0.0.0.0.
            Version maxVersion = new Version(0, 0, 0, 0);
            foreach (Version version in versions)
            {
                if (version > maxVersion)
                {
                    maxVersion = version;
                }
            }
            return maxVersion;
        }

        /// <summary>
        /// Determines whether two versions are equal, treating an undefined revision as zero.
        /// </summary>
        /// <param name="v1">First version to compare.</param>
        /// <param name="v2">Second version to compare.</param>
        /// <returns>True if they are equal.</returns>
        public static bool VersionsEqual(Version v1, Version v2)
        {
            if (v1 == null && v2 == null) return true;
            if (v1 == null || v2 == null) return false;

            return v1.Major == v2.Major &&
                v1.Minor == v2.Minor &&
                v1.Build == v2.Build &&
                ((v1.Revision < 0 ? 0 : v1.Revision) == (v2.Revision < 0 ? 0 : v2.Revision));
        }

        public static bool? IsGreaterThan(Version v1, Version v2)
        {
            // Two nulls, or the same instance, count as not greater.
            if (v1 == v2)
            {
                return false;
            }
            if (v1 == null || v2 == null)
            {
                // Null when exactly one side is null, since the comparison is undefined.
                return null;
            }
            if (v1.Major == v2.Major)
            {
                if (v1.Minor == v2.Minor)
                {
                    if (v1.Build == v2.Build)
                    {
                        // A missing component is -1 here, so 1.2.3 is less than 1.2.3.0.
                        return v1.Revision > v2.Revision;
                    }
                    return v1.Build > v2.Build;
                }
                return v1.Minor > v2.Minor;
            }
            return v1.Major > v2.Major;
        }

        /// <summary>
        /// Returns the name of the major version of <paramref name="version"/> with any "Epic " removed.
        /// </summary>
        public static string GetVersionNameWithoutEpic(Version version)
        {
            return GetMajorVersionNameWithoutEpic(GetMajorVersion(version));
        }

        public static string GetMajorVersionNameWithoutEpic(MajorVersion majorVersion)
        {
            string verName = majorVersion.GetDescriptionOrToString();
            return verName.Replace("Epic ", "");
        }

        public static string GetMajorVersionDisplayString(MajorVersion majorVersion)
        {
            return VersionHelper.GetMajorFolderVersion(majorVersion) + " (" + VersionHelper.GetMajorVersionNameWithoutEpic(majorVersion) + ")";
        }

        public static string GetMajorVersionDisplayStringWithBuildVersion(MajorVersion majorVersion, int buildVersion)
        {
            return $"{VersionHelper.GetMajorFolderVersion(majorVersion)} ({VersionHelper.GetMajorVersionNameWithoutEpic(majorVersion)} {buildVersion})";
        }

        /// <summary>
        /// Converts a version into a three number standard version.
        /// </summary>
        /// <param name="version">Version to convert.</param>
        /// <returns>Returns a new <see cref="Version"/> that contains the <see cref="Version.Major"/>, <see cref="Version.Minor"/>, and <see cref="Version.Build"/>.</returns>
        /// <remarks>
        /// This method is useful for Registry keys that need to be three number standard, no more, no less.
        /// </remarks>
        public static Version ConvertToThreeNumberStandard(Version version)
        {
            // A version such as 11.5 has -1 for missing components, so they are changed to 0 instead.
            return new Version(GetSafeComponentValue(version.Major), GetSafeComponentValue(version.Minor), GetSafeComponentValue(version.Build));
        }

        public static bool TryGetMajorVersionFromName(string versionName, out MajorVersion majorVersion)
        {
            try
            {
                // Expects the release cycle as the last four characters of the name; an input
                // shorter than that throws ArgumentOutOfRangeException, which is not caught here.
                string trimmedVersion = versionName.Replace("Epic", "");             // Strip any "Epic" strings
                trimmedVersion = trimmedVersion.Replace(" ", "");                    // Remove any spaces
                string justVersion = trimmedVersion.Substring(0, trimmedVersion.Length - 4);        // Get the version
                // Taken from the raw name, not from the trimmed name.
                string justCycle = versionName.Substring(versionName.Length - 4);              // Get the release cycle

                // Convert it to a legit enum
                string enumValue = "Epic" + justVersion + justCycle;
                // Enum.Parse reports an unknown name with an ArgumentException, which the catch
                // turns into false.
                majorVersion = (MajorVersion)Enum.Parse(typeof(MajorVersion), enumValue);
                return true;
            }
            catch (ArgumentException)
            {
                majorVersion = MajorVersion.None;
                return false;
            }
        }

        private static int GetSafeComponentValue(int component)
        {
            return component == -1 ? 0 : component;
        }

        /// <summary>
        /// Gets the Prog ID for the major version.
        /// </summary>
        /// <param name="version">The installed major version.</param>
        /// <returns>The Prog ID the major version.</returns>
        public static string GetProgIdVersionFromMajorVersion(MajorVersion? version)
        {
            if (!version.HasValue)
            {
                throw new ArgumentNullException("version");
            }

            int versionInt = (int)version.Value;
            // Negative enum values have no Prog ID.
            if (versionInt < 0)
            {
                return null;
            }
            // Uses the last two digits, zero-padded; for example 102 gives "02" and 5 gives "05".
            return (versionInt % 100).ToString().PadLeft(2, '0');
        }

        /// <summary>
        /// Validates a <see cref="Version"/> to ensure it follows Release Victory standards.
        /// </summary>
        /// <param name="version">Release Victory standard version.</param>
        /// <param name="versionVariableName">Name that is going to be thrown in the event there is an error.</param>
        /// <remarks>
        /// The major version must be positive.
        /// The minor version must not be negative.
        /// The build version must not be negative.
        /// The revision version will always be ignored.
        /// This method will do nothing if the version is valid.
        /// </remarks>
        public static void ValidateVersion(Version version, string versionVariableName)
        {
            if (version == null)
            {
                throw new ArgumentNullException(versionVariableName);
            }
            // A zero major version is rejected as well.
            if (version.Major < 1)
            {
                throw new ArgumentOutOfRangeException("Major", "The major component of " + versionVariableName + " must be positive.");
            }
            if (version.Minor < 0)
            {
                throw new ArgumentOutOfRangeException("Minor", "The minor component of " + versionVariableName + " must not be negative.");
            }
            if (version.Build < 0)
            {
                throw new ArgumentOutOfRangeException("Build", "The build compoenent of " + versionVariableName + " not be negative.");
            }
        }
    }
}
