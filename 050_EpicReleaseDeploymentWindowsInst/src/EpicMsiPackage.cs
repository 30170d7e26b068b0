/*
 * Extends the base Windows Installer package with a lazily read package version and with checks
 * against related installed products. The version is read once from the package database at the
 * current path, and read again after the path or product code changes. CheckRelatedProducts drives
 * the checks. It rejects remove-list entries that the package also includes, then walks the
 * Upgrade table. For each relevant installed product it schedules removal, reports a newer
 * version, or compares the old package's content with this one. Old package databases are looked
 * for in the cached local copy first and then in the install source.
 */
using Epic.Release.Deployment.WindowsInstaller.Linq;
using Epic.Release.Deployment.WindowsInstaller.Linq.Entities;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Versioning;
using Microsoft.Deployment.WindowsInstaller;
using Microsoft.Deployment.WindowsInstaller.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management.Automation;

namespace Epic.Release.Deployment.WindowsInstaller
{
    /// <summary>
    /// An <see cref="MsiPackage"/> that is aware of the custom Epic properties and may optionally have
    /// custom behavior.
    /// </summary>
    public sealed class EpicMsiPackage : MsiPackage, IEpicInstallable
    {
        public const string CommandNoun = "ECSMMsiPackage";

        public EpicMsiPackage()
            : base()
        {
            // The Lazy must exist before InstallerVersion is first read. The handlers below then
            // keep it in step with the path and product code.
            ResetPackageVersionCache();

            PathChanged += ResetPackageVersionCache;
            ProductCodeChanged += ResetPackageVersionCache;
        }

        private void ResetPackageVersionCache(object sender, EventArgs e)
        {
            ResetPackageVersionCache();
        }

        private void ResetPackageVersionCache()
        {
            // A Lazy that has not been evaluated yet will read the current path when it is first
            // used, so only a missing or already evaluated cache needs replacing.
            if (_packageVersionCache == null || _packageVersionCache.IsValueCreated)
            {
                _packageVersionCache = new Lazy<PackageVersion>(GetPackageVersion);
            }
        }

        /// <summary>
        /// Evaluated on first read and cached. It is null when the path is empty or the version
        /// could not be read, and that null stays cached until the path or product code changes.
        /// </summary>
        public PackageVersion InstallerVersion
        {
            get
            {
                return _packageVersionCache.Value;
            }
        }
        private Lazy<PackageVersion> _packageVersionCache;
        private PackageVersion GetPackageVersion()
        {
            // Only perform this check if we have a valid package because there are instances where the path may be empty.
            var path = GetPathOrCache();
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }

            try
            {
                using (var qdatabase = new EpicQDatabase(path, DatabaseOpenMode.ReadOnly))
                {
                    return WindowsInstallerHelper.GetPackageVersion(qdatabase);
                }
            }
            catch (Exception x)
            {
                // Extraction failures are reported and yield null instead of throwing, so reading
                // InstallerVersion does not throw for a broken package.
                OnError(Knowledgebase.GetEpicMsiPackageVersionExtractError(x, this));
                OnDebug(x);
                return null;
            }
        }

        protected override InstallationStatus CheckRelatedProducts()
        {
            try
            {
                // An update cannot be both removed and shipped. For example, if RemovedUpdates is
                // {A, B} and the package includes B, the list is [B] and the result is Broken.
                var removedUpdatesIncluded = new List<string>(RemovedUpdates.Where(updateName => InstallerVersion.UpdatesIncluded.ContainsUpdateWithName(updateName)));
                if (removedUpdatesIncluded.Count > 0)
                {
                    OnError(Knowledgebase.GetEpicMsiUpdatesRemovedAndIncluded(this));
                    OnVerbose("The following updates listed in the remove list are also included in the package: " + string.Join(", ", removedUpdatesIncluded));
                    return InstallationStatus.Broken;
                }

                var path = GetPathOrCache();
                // With no package path there is no Upgrade table to read, so only the base checks
                // run.
                if (string.IsNullOrEmpty(path))
                {
                    return base.CheckRelatedProducts();
                }

                var hasErrors = false;
                // This opens the path checked above, so the Upgrade table is read from the same
                // package as the version.
                using (var qdatabase = new EpicQDatabase(path, DatabaseOpenMode.ReadOnly))
                using (var log = new StringWriter(CultureInfo.InvariantCulture))
                {
                    log.WriteLine("Database query log:");
                    // Queries made through the database are written to this log, which is emitted
                    // at debug level once the loop ends.
                    qdatabase.Log = log;

                    var relatedProductsLookup = new Dictionary<Guid, IEnumerable<ProductInstallation>>();
                    foreach (var upgrade in qdatabase.Upgrades)
                    {
                        // Several Upgrade rows can share an upgrade code. Installed related
                        // products are queried once per code and reused for the later rows.
                        if (!relatedProductsLookup.ContainsKey(upgrade.UpgradeCode))
                        {
                            relatedProductsLookup[upgrade.UpgradeCode] = ProductInstallation.GetRelatedProducts(WindowsInstallerHelper.ToBracketedString(upgrade.UpgradeCode)).ToList();
                        }

                        foreach (var relatedProduct in WindowsInstallerHelper.GetRelevantRelatedProducts(upgrade, relatedProductsLookup[upgrade.UpgradeCode]))
                        {
                            // An OnlyDetect row matching an installed product means that product
                            // is not upgraded by this package. It is removed only when any removed
                            // updates are allowed; otherwise it is reported as a newer version.
                            if (upgrade.Attributes.HasFlag(UpgradeAttributes.OnlyDetect))
                            {
                                if (AllowAnyRemovedUpdates)
                                {
                                    RelatedInstallationsToRemove.Add(relatedProduct);
                                }
                                else
                                {
                                    LogNewerVersionError(relatedProduct);
                                    // Errors are collected rather than returned at once, so every
                                    // conflicting related product is reported in one pass.
                                    hasErrors = true;
                                }
                            }
                            else if (!CanUpgradePreviousPackageBasedOnContent(relatedProduct))
                            {
                                hasErrors = true;
                            }
                        }
                    }

                    OnDebug(log.ToString());
                }

                // The base checks run only after every Upgrade row passed.
                return hasErrors ? InstallationStatus.Error : base.CheckRelatedProducts();
            }
            catch (Exception x)
            {
                // Any failure in the checks above, including opening the database, marks the
                // package Broken rather than Error.
                OnError(Knowledgebase.GetEpicMsiRelatedProductsError(x, this));
                OnDebug(x);
                return InstallationStatus.Broken;
            }
        }

        /// <summary>
        /// Checks the related installation to see if an upgrade to the installer is possible based on the content of the previous
        /// package and the content of the current package. Determines if removed updates not provided in command line is an
        /// actual Epic Update or if it's some other update that is handled by ignoring removed updates.
        /// </summary>
        /// <param name="related">The related installation to compare against.</param>
        /// <returns>True if the update is possible; false otherwise.</returns>
        private bool CanUpgradePreviousPackageBasedOnContent(ProductInstallation related)
        {
            var canUpgrade = true;

            // When the old package cannot be read, its included updates cannot be compared.
            // Without permission for any removed updates the upgrade is refused.
            if (!TryGetOldVersion(related, out var oldVersion))
            {
                if (AllowAnyRemovedUpdates)
                {
                    OnVerbose("Installation configured to allow any removed updates. Installation can proceed without checking included updates against old package.");
                }
                else
                {
                    canUpgrade = false;
                    OnError(Knowledgebase.GetEpicMsiRelatedPackageNotFound(related, this));
                }
            }
            else if (!PackageVersion.CanUpgrade(oldVersion, InstallerVersion, RemovedUpdates, AllowAnyRemovedUpdates, out _, out var notInRemoveList))
            {
                canUpgrade = false;

                // A refusal with updates missing from the remove list is reported as that. A
                // refusal with none missing is reported as a newer version.
                if (notInRemoveList.Count > 0)
                {
                    OnError(Knowledgebase.GetEpicMsiRemovedUpdateNotInRemoveList(related, this));
                    OnVerbose("Updates not found in remove list: " + string.Join(", ", notInRemoveList));
                }
                else
                {
                    LogNewerVersionError(related);

                    OnDebug("The new install does not list this product as OnlyDetect. " +
                            "This can occur if the ProductVersion in the Upgrade table falls out of sync with the " +
                            "actual ProductVersion property.");
                }
            }
            else if (notInRemoveList.Count > 0)
            {
                OnVerbose("Updates not found in remove list: " + string.Join(", ", notInRemoveList));
            }

            return canUpgrade;
        }

        private bool TryGetOldVersion(ProductInstallation related, out PackageVersion packageVersion)
        {
            // On success the caller owns installedDB. The using block below disposes it after the
            // version is read or the read fails.
            if (!TryOpenQDatabaseForInstalledProduct(related, out var installedDB))
            {
                OnWarning("No package file could be found for related installation " + WindowsInstallerHelper.FormatProductName(related) + ").");

                packageVersion = null;
                return false;
            }

            try
            {
                using (installedDB)
                {
                    packageVersion = WindowsInstallerHelper.GetPackageVersion(installedDB);
                    return true;
                }
            }
            catch (Exception x)
            {
                // Failure to read the old version is only a warning here. The caller decides
                // whether that blocks the upgrade.
                OnWarning("Unable to determine installed updates for related installation " + WindowsInstallerHelper.FormatProductName(related) + "): " + x.Message);
                OnDebug(x);

                packageVersion = null;
                return false;
            }
        }

        private bool TryOpenQDatabaseForInstalledProduct(ProductInstallation installation, out EpicQDatabase database)
        {
            var installationName = WindowsInstallerHelper.FormatProductName(installation);

            // The cached local package is tried first. The install source is tried only when the
            // cached copy is missing, unreadable or has no path.
            if (TryOpenQDatabase(() => installation.LocalPackage, "cached local", installationName, out database))
            {
                return true;
            }

            // We use CombinePath here instead of the actual path so that we can detect the exception that will be thrown
            // in the case that the advertised package name is invalid.
            if (TryOpenQDatabase(() => FileSystemOperations.CombinePath(installation.InstallSource, installation.AdvertisedPackageName), "source", installationName, out database))
            {
                return true;
            }

            database = null;
            return false;
        }

        /// <summary>
        /// Returns false with a verbose message at each failing stage: building the path, the file
        /// not existing, or opening the database. On true, the caller must dispose the returned
        /// database.
        /// </summary>
        private bool TryOpenQDatabase(Func<string> pathBuilder, string pathType, string productName, out EpicQDatabase database)
        {
            string path;
            try
            {
                // An exception while building the path is treated like an empty path, so the
                // caller moves on to its next candidate.
                path = pathBuilder();
            }
            catch (Exception)
            {
                path = string.Empty;
            }

            if (string.IsNullOrEmpty(path))
            {
                OnVerbose("Related " + pathType + " path for " + productName + " cannot be found.");
                database = null;
                return false;
            }

            if (!File.Exists(path))
            {
                OnVerbose("Related " + pathType + " installer for " + productName + " at \"" + path + "\" does not exist.");
                database = null;
                return false;
            }

            try
            {
                database = new EpicQDatabase(path, DatabaseOpenMode.ReadOnly);
                OnDebug("Successfully opened related " + pathType + " installer for " + productName + " at " + path + ".");
                return true;
            }
            catch (Exception x)
            {
                OnVerbose("Unable to open cached package " + path + " for related installation " + productName + ": " + x.Message);
                OnDebug(x);

                database = null;
                return false;
            }
        }

        private void LogNewerVersionError(ProductInstallation related)
        {
            // Attached to the document context, and followed by the product code so the
            // conflicting installation can be identified.
            OnError(Knowledgebase.GetEpicMsiNewerVersion(related, this), EventContexts.Document);
            OnVerbose("Product code of related product: " + related.ProductCode);
        }

        /// <summary>
        /// Packages the base class creates through this factory are of this type as well, so they
        /// keep the checks above.
        /// </summary>
        protected override MsiPackage CreatePackage()
        {
            return new EpicMsiPackage();
        }

        protected override void ApplyPropertiesForRemovalPackages(ProductInstallation installation, Dictionary<string, string> properties)
        {
            Version installationVersion = installation.AdvertisedVersion;
            // The null-conditional makes a missing advertised version compare as not equal, so no
            // property is added. A version such as 83.2.0 has Major 83 and gets the property.
            if (installationVersion?.Major == 83)
            {
                properties["SKIP2017CHECK"] = "1";
            }
        }
    }
}
