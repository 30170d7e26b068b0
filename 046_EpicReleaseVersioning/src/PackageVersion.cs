using Epic.Release.Data;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Epic.Release.Versioning
{
    /// <summary>
    /// Represents the version of an Epic Idea.
    /// </summary>
    [Serializable]
    public class PackageVersion : MinimalPackageVersion, IEquatable<PackageVersion>, IComparable<PackageVersion>
    {
        public PackageVersion(MajorVersion majorVersion)
            : this(VersionHelper.ToVersion(majorVersion))
        {
        }

        public PackageVersion(Version version)
            : this(version, false)
        {
        }

        public PackageVersion(Version version, bool isInstallingCustomerCut)
            : this(version, isInstallingCustomerCut, null, null, null, null, null)
        {
        }

        public PackageVersion(Version version, IEnumerable<Update> updatesIncluded)
            : this(version, false, updatesIncluded, null, null, null, null)
        {
        }

        /// <summary>
        /// Constructor that is primarily used for deserialization. Users should not need to use this constructor.
        /// </summary>
        [JsonConstructor]
        public PackageVersion(Version version, bool isInstallingCustomerCut, IEnumerable<Update> updatesIncluded, IEnumerable<Update> requiredMyProductUpdates, IEnumerable<Update> requiredOtherProductUpdates, IEnumerable<Update> requiredServerUpdates, IReadOnlyList<IReleaseAuthorizationIdentifiers> releaseAuthorizationIdentifiers)
            : base(version, isInstallingCustomerCut)
        {
            // Created before the customer-cut check so a null sequence counts as zero updates.
            UpdatesIncluded = new UpdateCollection(updatesIncluded);
            if (isInstallingCustomerCut && UpdatesIncluded.Count > 0)
            {
                // A customer cut must have no included updates; this invariant holds for every
                // constructed instance.
                throw new ArgumentException("Installing customer cut is invalid with any updates.");
            }
            RequiredMyProductUpdates = new UpdateCollection(requiredMyProductUpdates);
            RequiredOtherProductUpdates = new UpdateCollection(requiredOtherProductUpdates);
            RequiredServerUpdates = new UpdateCollection(requiredServerUpdates);
            // A null list becomes empty so callers can enumerate without a null check.
            ReleaseAuthorizationIdentifiers = releaseAuthorizationIdentifiers ?? new List<IReleaseAuthorizationIdentifiers>();
        }

        /// <summary>
        /// Set of individual IDs of the Updates included in the installation.
        /// </summary>
        public UpdateCollection UpdatesIncluded { get; private set; }

        /// <summary>
        /// Set of individual IDs for updates required to install from the current product.
        /// </summary>
        public UpdateCollection RequiredMyProductUpdates { get; private set; }
        
        /// <summary>
        /// Set of individual IDs for updates required to install from another product.
        /// </summary>
        public UpdateCollection RequiredOtherProductUpdates { get; private set; }

        /// <summary>
        /// Set of individual IDs for updates required to install the server.
        /// </summary>
        public UpdateCollection RequiredServerUpdates { get; private set; }

        /// <summary>
        /// Gets the Version information for individual authorized releases that were included in this Update Until.
        /// </summary>
        public IReadOnlyList<IReleaseAuthorizationIdentifiers> ReleaseAuthorizationIdentifiers { get; private set; }

        /// <summary>
        /// Determines whether a package version can be upgraded directly from the current 
        /// package version without uninstalling anything.
        /// </summary>
        /// <param name="oldVersion">Installed PackageVersion</param>
        /// <param name="newVersion">To Install PackageVersion</param>
        /// <returns>True if the package version can be direclty updated, False otherwise.</returns>
        public static bool CanUpgradeDirectly(PackageVersion oldVersion, PackageVersion newVersion,
            out UpdateCollection addedUpdates, out UpdateCollection removedUpdates)
        {
            if (oldVersion == null)
            {
                throw new ArgumentNullException("oldVersion");
            }
            if (newVersion == null)
            {
                throw new ArgumentNullException("newVersion");
            }

            addedUpdates = new UpdateCollection();
            removedUpdates = new UpdateCollection();

            // A lower new version blocks a direct upgrade even when no updates would be removed.
            bool canUpgrade = oldVersion <= newVersion;
            // Only old updates whose parent version is at or above the new major.minor count as
            // removed; for example with new version 10.2.5 the cut-off is 10.2, so an update
            // parented on 10.1 is ignored.
            Version matchVersion = new Version(newVersion.Version.Major, newVersion.Version.Minor);
            foreach (Update oldUpdate in oldVersion.UpdatesIncluded)
            {
                // Contains matches by the keyed collection's name, product and locale key.
                if (oldUpdate.ParentVersion >= matchVersion && !newVersion.UpdatesIncluded.Contains(oldUpdate))
                {
                    removedUpdates.Add(oldUpdate);
                }
            }

            foreach (Update newUpdate in newVersion.UpdatesIncluded)
            {
                if (!oldVersion.UpdatesIncluded.Contains(newUpdate))
                {
                    addedUpdates.Add(newUpdate);
                }
            }

            // If removed updates is empty, direct upgrade is possible.
            return canUpgrade && (removedUpdates.Count == 0);
        }

        /// <summary>
        /// Differs from <see cref="CanUpgradeDirectly"/> by allowing quiet removal of +HF and CHF to support
        /// upgrading from a customer cut..
        /// </summary>
        public static bool CanUpgrade(PackageVersion oldVersion, PackageVersion newVersion,
            IEnumerable<string> intendedRemovedUpdates,
            bool allowUnintendedRemovedUpdates,
            out UpdateCollection addedUpdates, out UpdateCollection unintendedRemovedUpdates)
        {
            // The out collections are always filled here, even when this returns false.
            if (CanUpgradeDirectly(oldVersion, newVersion, out addedUpdates, out unintendedRemovedUpdates))
            {
                // There is nothing removed, ok to proceed
                return true;
            }

            // When unintended removals are allowed, only the version order decides.
            if (!allowUnintendedRemovedUpdates)
            {
                // Anything in the unexpected removed updates could mean a controlled customer cut upgrade
                if (unintendedRemovedUpdates?.Count > 0)
                {
                    if (intendedRemovedUpdates != null)
                    {
                        foreach (string intendedRemovedUpdate in intendedRemovedUpdates)
                        {
                            // so remove any of these from the list
                            unintendedRemovedUpdates.RemoveAllWithNameLocale(intendedRemovedUpdate);
                        }
                    }

                    // If we still have a list with items, we have an error
                    if (unintendedRemovedUpdates.Count > 0)
                    {
                        return false;
                    }
                }
            }

            // Even once every removal is accounted for, a downgrade is still refused.
            return oldVersion <= newVersion;
        }

        /// <summary>
        /// Gets the package version with only the major and minor version.
        /// </summary>
        /// <returns>New package version with only the major and minor version.</returns>
        public PackageVersion GetMajorIUPackageVersion()
        {
            // Included and required updates are not carried over to the new instance.
            return new PackageVersion(VersionHelper.GetMajorIUVersion(Version), IsInstallingCustomerCut);
        }

        /// <summary>
        /// Equals of two versions if same version and same list of updates
        /// </summary>
        public bool Equals(PackageVersion other)
        {
            return this == other;
        }

        /// <summary>
        /// Compare PackageVersions,
        /// 1. Compare Version,
        /// 2. Compare by IsInstallingCustomerCut,
        /// 3. Compare by included updates
        /// </summary>
        /// <param name="other">Package to compare to this one</param>
        /// <returns>
        /// 0 if equal.
        ///  <0 if this is less than other.
        /// >0 if this is greater than other.
        /// </returns>
        public int CompareTo(PackageVersion other)
        {
            // A null other sorts below any instance.
            if (EqualityHelper.AreReferenceEqualOrNull(this, other, out bool success))
            {
                return success ? 0 : 1;
            }

            int versionCompare = Version.CompareTo(other.Version);
            if (versionCompare != 0)
            {
                return versionCompare;
            }
            if (IsInstallingCustomerCut != other.IsInstallingCustomerCut)
            {
                // At equal versions a customer cut sorts before a version that is not one.
                return IsInstallingCustomerCut ? -1 : 1;
            }
            return UpdatesIncluded.CompareTo(other.UpdatesIncluded);
        }

        public override int GetHashCode()
        {
            // Built from the same three fields that the == operator compares.
            return Version.GetHashCode() ^ IsInstallingCustomerCut.GetHashCode() ^ UpdatesIncluded.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return this == (obj as PackageVersion);
        }

        public static bool operator ==(PackageVersion left, PackageVersion right)
        {
            // The object casts stop this from calling the overloaded operator again.
            if ((object)left == null || (object)right == null)
            {
                return (object)left == (object)right;
            }
            return left.Version == right.Version
                && left.IsInstallingCustomerCut == right.IsInstallingCustomerCut
                && left.UpdatesIncluded == right.UpdatesIncluded;
        }

        public static bool operator !=(PackageVersion left, PackageVersion right)
        {
            return !(left == right);
        }
    }
}
