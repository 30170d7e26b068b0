/*
 * Reduces a package version to its version number, an installing-customer-cut flag and the major
 * version derived from it, with equality, ordering and several string conversions. The constructor
 * normalizes the version so that forms differing only in an unset build or revision compare equal,
 * and it derives MajorVersion from that normalized value. DisplayPackageVersion relies on this
 * type for its own ordering, and this type's ToString goes back through DisplayPackageVersion.
 */
using Epic.Release.Data;
using System;

namespace Epic.Release.Versioning
{
    [Serializable]
    public class MinimalPackageVersion : IEquatable<MinimalPackageVersion>, IComparable<MinimalPackageVersion>
    {
        public MinimalPackageVersion(MajorVersion majorVersion) : this(VersionHelper.ToVersion(majorVersion)) { }

        public MinimalPackageVersion(Version version) : this(version, false) { }

        public MinimalPackageVersion(Version version, bool isInstallingCustomerCut)
        {
            if (version == null)
                throw new ArgumentNullException($"{nameof(version)}");
            if (isInstallingCustomerCut && (version.Build > 0 || version.Revision > 0))
                throw new ArgumentException("Installing customer cut is invalid with a build or revision version greater than 0.");
            this.Version = NormalizeClientVersion(version);
            this.IsInstallingCustomerCut = isInstallingCustomerCut;
            this.MajorVersion = VersionHelper.GetMajorVersion(this.Version);
        }

        public Version Version { get; }
        public bool IsInstallingCustomerCut { get; }
        public MajorVersion MajorVersion { get; }

        private static Version NormalizeClientVersion(Version version)
        {
            if (version == null)
            {
                throw new ArgumentNullException($"{nameof(version)}");
            }

            // If the revision number is not assigned, set the build number to zero to prevent comparison problems
            if (version.Revision <= 0)
            {
                return new Version(version.Major, version.Minor, Math.Max(version.Build, 0));
            }

            return version;
        }

        /// <returns>Major folder version: release version with build number.</returns>
        public string GetMajorFolderVersion()
        {
            return VersionHelper.GetMajorFolderVersion(this.Version);
        }

        public override string ToString()
        {
            // Goes through DisplayPackageVersion with CP 0 and no custom flag, so the text is the
            // version plus " (ICC)" for a cut, for example "10.2.0 (ICC)".
            return new DisplayPackageVersion(this).ToString();
        }

        public static string ConvertToCanonicalPackageVersion(string version)
        {
            Version v = new Version(version);
            if (v.Revision < 0)
            {
                return $"{v.Major}{v.Minor}.{v.Build}";
            }
            return $"{v.Major}{v.Minor}.{v.Build}.{v.Revision}";
        }

        public static string ConvertToEnvironmentPackageVersion(Version version)
        {
            return $"{version.Major / 10}.{version.Major % 10}.{version.Minor}.{version.Build}";
        }

        public static string FormatPackVersion(MinimalPackageVersion version)
        {
            return FormatPackVersion(version, false);
        }

        /// <summary>
        /// Produces forms such as "102-5", or "102-0-ICC" for a cut, with "-Custom" added last when
        /// requested.
        /// </summary>
        public static string FormatPackVersion(MinimalPackageVersion version, bool isCustomPackage)
        {
            string icc = version.IsInstallingCustomerCut ? "-ICC" : "";
            string custom = isCustomPackage ? "-Custom" : "";
            return $"{version.Version.Major}{version.Version.Minor}-{version.Version.Build}{icc}{custom}";
        }

        public bool Equals(MinimalPackageVersion other)
        {
            return this == other;
        }

        public virtual int CompareTo(MinimalPackageVersion other)
        {
            bool shortCircuitComparison;
            if (EqualityHelper.AreReferenceEqualOrNull(this, other, out shortCircuitComparison))
            {
                return (shortCircuitComparison ? 0 : 1);
            }
            int compareVersion = this.Version.CompareTo(other.Version);
            if (compareVersion != 0)
            {
                return compareVersion;
            }
            // For the same normalized version, an installing customer cut sorts before the regular
            // package.
            if (this.IsInstallingCustomerCut != other.IsInstallingCustomerCut)
            {
                return this.IsInstallingCustomerCut ? -1 : 1;
            }
            return 0;
        }

        public override bool Equals(object obj)
        {
            return this == obj as MinimalPackageVersion;
        }

        public override int GetHashCode()
        {
            // Built from the same two fields that == compares, so equal instances hash alike.
            return this.Version.GetHashCode() ^ this.IsInstallingCustomerCut.GetHashCode();
        }

        public static bool operator ==(MinimalPackageVersion left, MinimalPackageVersion right)
        {
            // The object casts keep these null checks from calling this operator again.
            if ((object)left == null || (object)right == null)
            {
                return (object)left == (object)right;
            }
            else
            {
                return (left.Version == right.Version && left.IsInstallingCustomerCut == right.IsInstallingCustomerCut);
            }
        }

        public static bool operator !=(MinimalPackageVersion left, MinimalPackageVersion right)
        {
            return !(left == right);
        }

        /// <summary>
        /// These operators call CompareTo on the left operand, so left must not be null.
        /// </summary>
        public static bool operator >(MinimalPackageVersion left, MinimalPackageVersion right)
        {
            return left.CompareTo(right) > 0;
        }

        public static bool operator <(MinimalPackageVersion left, MinimalPackageVersion right)
        {
            return left.CompareTo(right) < 0;
        }

        public static bool operator >=(MinimalPackageVersion left, MinimalPackageVersion right)
        {
            return left.CompareTo(right) >= 0;
        }

        public static bool operator <=(MinimalPackageVersion left, MinimalPackageVersion right)
        {
            return left.CompareTo(right) <= 0;
        }
    }
}
