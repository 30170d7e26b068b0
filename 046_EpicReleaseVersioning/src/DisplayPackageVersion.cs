/*
 * Holds a package version for display together with an installing-customer-cut (ICC) flag, a CP
 * number and a custom flag, and turns them into short strings, long names and an ordering. Every
 * constructor funnels into the four-argument one, which enforces the ICC rule. Both FormatVersion
 * and GetLongVersionName put a positive CP number in place of the build. CompareTo first borrows
 * MinimalPackageVersion's ordering, then looks at the raw version, the custom flag and the CP
 * number. The properties are settable, so an instance can change after it is built.
 */
using Epic.Release.Data;
using Epic.Release.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
namespace Epic.Release.Versioning
{
    public class DisplayPackageVersion : IEquatable<DisplayPackageVersion>, IComparable<DisplayPackageVersion>
    {
        public DisplayPackageVersion(MinimalPackageVersion minimalVersion) : this(minimalVersion, 0, false) { }

        public DisplayPackageVersion(Version version, bool iCC) : this(version, iCC, 0, false) { }

        /// <summary>
        /// Constructor chaining needs plain expressions, so the static GetVersion and GetIcc
        /// helpers unwrap the MinimalPackageVersion and throw ArgumentNullException before the main
        /// constructor runs.
        /// </summary>
        public DisplayPackageVersion(MinimalPackageVersion minimalVersion, int cPNumber, bool isCustom)
            : this(GetVersion(minimalVersion), GetIcc(minimalVersion), cPNumber, isCustom)
        {
        }

        private static Version GetVersion(MinimalPackageVersion minimalPackageVersion)
        {
            Version version = minimalPackageVersion?.Version;
            if (version == null)
            {
                throw new ArgumentNullException(nameof(minimalPackageVersion));
            }
            return version;
        }

        private static bool GetIcc(MinimalPackageVersion minimalPackageVersion)
        {
            if (minimalPackageVersion == null)
            {
                throw new ArgumentNullException(nameof(minimalPackageVersion));
            }
            return minimalPackageVersion.IsInstallingCustomerCut;
        }

        public DisplayPackageVersion(Version version, bool iCC, int cPNumber, bool isCustom)
        {
            if (version == null)
                throw new ArgumentNullException(nameof(version));
            // An installing customer cut may carry only a major and minor version. 10.2.0 with ICC
            // passes, and so does an undefined build (-1), but 10.2.5 with ICC throws
            // ArgumentException.
            if (iCC && (version.Build > 0 || version.Revision > 0))
                throw new ArgumentException("Installing customer cut is invalid with a build or revision version greater than 0.");
            this.Version = version;
            this.ICC = iCC;
            this.CPNumber = cPNumber;
            this.IsCustom = isCustom;
        }

        public Version Version { get; set; }
        public bool ICC { get; set; }
        public int CPNumber { get; set; }
        public bool IsCustom { get; set; }

        public override string ToString()
        {
            return FormatVersion(this.Version, this.ICC, this.CPNumber, this.IsCustom);
        }

        public static string FormatVersion(Version version, bool isInstallingCustomerCut, int cPNumber, bool isCustomPackage)
        {
            if (cPNumber > 0)
            {
                return FormatVersionInternal(new Version(version.Major, version.Minor, cPNumber).ToString(), version.Build, isInstallingCustomerCut, isCustomPackage);
            }
            return FormatVersionInternal(version.ToString(), 0, isInstallingCustomerCut, isCustomPackage);
        }

        private static string FormatVersionInternal(string version, int buildNumber, bool isInstallingCustomerCut, bool isCustomPackage)
        {
            StringBuilder versionString = new StringBuilder();
            versionString.Append(version);
            if (buildNumber > 0)
            {
                versionString.Append($" (Build {buildNumber})");
            }
            if (isInstallingCustomerCut)
            {
                versionString.Append(" (ICC)");
            }
            if (isCustomPackage)
            {
                versionString.Append(" (Custom)");
            }
            return versionString.ToString();
        }

        public string GetLongVersionName()
        {
            MajorVersion majorVersion = VersionHelper.GetMajorVersion(this.Version);
            // A version that VersionHelper cannot map to a MajorVersion gives an empty name rather
            // than a partial one.
            if (majorVersion == MajorVersion.None)
            {
                return string.Empty;
            }
            List<string> sections = new List<string> { GetMajorVersionDisplayName(majorVersion) };
            if (this.ICC)
            {
                sections.Add("ICC");
            }

            if (this.Version.Minor > 0)
            {
                sections.Add($"IU{this.Version.Minor}");
            }

            // The CP number takes priority over the build as the pack number. With minor 2, build
            // 5 and CP 0 the result is the display name followed by "IU2 Pack 5"; with CP 3 it
            // ends in "IU2 Pack 3".
            if (this.CPNumber > 0)
            {
                sections.Add($"Pack {this.CPNumber}");
            }
            else if (this.Version.Build > 0)
            {
                sections.Add($"Pack {this.Version.Build}");
            }

            return string.Join(" ", sections);
        }

        public static string GetMajorVersionDisplayName(MajorVersion majorVersion)
        {
            // Falls back to the enum member name when the description is null or empty.
            var displayName = majorVersion.ToDescription();
            if (string.IsNullOrEmpty(displayName))
            {
                displayName = majorVersion.ToString();
            }
            return displayName;
        }

        public bool Equals(DisplayPackageVersion other)
        {
            if (other == null)
            {
                return false;
            }

            // Version's == compares components by value, so separate but equal Version objects
            // match here.
            return this.Version == other.Version &&
                this.ICC == other.ICC &&
                this.CPNumber == other.CPNumber &&
                this.IsCustom == other.IsCustom;
        }

        public virtual int CompareTo(DisplayPackageVersion other)
        {
            bool shortCircuitComparison;

            if (EqualityHelper.AreReferenceEqualOrNull(this, other, out shortCircuitComparison))
            {
                return (shortCircuitComparison ? 0 : 1);
            }
            // Orders first by the normalized version and ICC flag through MinimalPackageVersion,
            // where an ICC sorts before a non-ICC of the same version. Building these instances
            // applies the ICC rule again, so they throw ArgumentException if ICC is set alongside
            // a positive build or revision.
            int compareIccVersions = new MinimalPackageVersion(this.Version, this.ICC).CompareTo(new MinimalPackageVersion(other.Version, other.ICC));
            if (compareIccVersions != 0)
            {
                return compareIccVersions;
            }
            // Reached only when the normalized versions match, so it separates forms such as
            // 10.2.5 and 10.2.5.0. The undefined revision -1 is below 0, which makes 10.2.5 the
            // lesser.
            int compareVersions = this.Version.CompareTo(other.Version);
            if (compareVersions != 0)
            {
                return compareVersions;
            }

            // When versions are equal, a custom package sorts after a standard one, and any
            // remaining tie is broken by the difference in CP numbers.
            if (this.IsCustom != other.IsCustom)
            {
                return this.IsCustom ? 1 : -1;
            }
            return CPNumber - other.CPNumber;
        }

        public override int GetHashCode()
        {
            return EqualityHelper.CompositeHashCode(
                this.Version.GetHashCode(),
                this.ICC.GetHashCode(),
                this.CPNumber.GetHashCode(),
                this.IsCustom.GetHashCode());
        }

        public override bool Equals(object obj)
        {
            if ((this == null) || (obj == null))
            {
                return (this == obj);
            }
            if (!(obj is DisplayPackageVersion))
            {
                return false;
            }

            DisplayPackageVersion version = obj as DisplayPackageVersion;

            return this.Equals(version);
        }

        /// <summary>
        /// A null left sorts before any non-null right and equal to another null; otherwise the
        /// result is left.CompareTo(right). The relational operators below all go through here, so
        /// a null left operand does not throw.
        /// </summary>
        public static int Compare(DisplayPackageVersion left, DisplayPackageVersion right)
        {
            if (left == null)
            {
                return (right == null) ? 0 : -1;
            }
            return left.CompareTo(right);
        }

        public static bool operator ==(DisplayPackageVersion left, DisplayPackageVersion right)
        {
            // object.Equals handles the null and same-reference cases itself and otherwise calls
            // the virtual Equals(object), so this operator does not recurse into itself.
            return object.Equals(left, right);
        }

        public static bool operator !=(DisplayPackageVersion left, DisplayPackageVersion right)
        {
            return !(left == right);
        }

        public static bool operator >(DisplayPackageVersion left, DisplayPackageVersion right)
        {
            return Compare(left, right) > 0;
        }

        public static bool operator <(DisplayPackageVersion left, DisplayPackageVersion right)
        {
            return Compare(left, right) < 0;
        }

        public static bool operator >=(DisplayPackageVersion left, DisplayPackageVersion right)
        {
            return Compare(left, right) >= 0;
        }

        public static bool operator <=(DisplayPackageVersion left, DisplayPackageVersion right)
        {
            return Compare(left, right) <= 0;
        }
    }
}
