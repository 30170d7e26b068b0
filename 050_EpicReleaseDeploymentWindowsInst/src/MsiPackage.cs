/*
 * Keeps an MSI package's product code, package code and hidden-property list in step with its
 * file, and uses them to check, install and uninstall the product. Assigning PackageFile or
 * ProductCode raises an event that reparses the MSI, or the installed product's cached copy.
 * GetStatus checks the machine-wide installation, its package code and its required feature
 * states, and records mismatched installations in RelatedInstallationsToRemove. InstallInternal
 * uninstalls those recorded installations first and installs only if every removal succeeds.
 * Subclasses extend this through CheckRelatedProducts, CreatePackage and
 * ApplyPropertiesForRemovalPackages.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Epic.Release.Diagnostics;

namespace Epic.Release.Deployment.WindowsInstaller {
    using Microsoft.Deployment.WindowsInstaller;
    using Microsoft.Deployment.WindowsInstaller.Package;

    /// <summary>
    /// Represents an MSI installation package.
    /// </summary>
    public class MsiPackage : WindowsInstallerPackageBase {

        /// <summary>
        /// GetStatus empties this set and may add to it. InstallInternal uninstalls every entry
        /// before installing. The comparer passed here decides which installations count as
        /// duplicates.
        /// </summary>
        protected ISet<ProductInstallation> RelatedInstallationsToRemove { get; } = new HashSet<ProductInstallation>(new ProductAndPackageCodeEqualityComparer());

        /// <summary>
        /// Initializes a new instance of the <see cref="MsiPackage"/> class.
        /// </summary>
        public MsiPackage () {
            // A path change parses with updateProductCode true, so it assigns ProductCode. That
            // assignment raises ProductCodeChanged, which parses once more with false. The second
            // pass leaves ProductCode alone, so the chain stops there.
            PathChanged += MsiPackage_PathChanged;
            ProductCodeChanged += MsiPackage_ProductCodeChanged;
        }

        /// <summary>
        /// GetStatus replaces this on every call and clears it when the product is absent.
        /// GetPathOrCache creates it only when it is still null.
        /// </summary>
        protected ProductInstallation CurrentInstallation { get; set; }

        /// <summary>
        /// Gets or sets the list of applicable feature IDs for the activity.
        /// </summary>
        public IList<string> RequiredFeatures { get; set; }
        /// <inheritdoc />
        public override bool HasUninstallData => ProductCode.HasValue;

        /// <summary>
        /// Gets the package file if installed or cached on the machine.
        /// </summary>
        /// <returns>The path to the package if it is installed or cached on the machine or null if the package cannot be found.</returns>
        /// <remarks>If the path was set, then the PackageFile path will be returned as long as it exists. If it doesn't exist, it will try to return the LocalPackage for the installation associated with the product code instead.</remarks>
        protected string GetPathOrCache () {
            // An existing file at the assigned path wins. Otherwise the code falls back to the
            // cached package of the installed product.
            if (!string.IsNullOrEmpty(PackageFile?.Path) && File.Exists(PackageFile.Path)) {
                return PackageFile.Path;
            }

            if (!ProductCode.HasValue) {
                return null;
            }

            if (CurrentInstallation == null) {
                // Format "B" yields the braced form, {xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx}. This
                // constructor gives no user context, unlike the machine context GetStatus uses.
                CurrentInstallation = new ProductInstallation(ProductCode.Value.ToString("B", CultureInfo.InvariantCulture));
            }

            // Returns null when the product is not installed. ParseMsi then returns without
            // changing any codes.
            return CurrentInstallation.IsInstalled ? CurrentInstallation.LocalPackage : null;
        }

        /// <inheritdoc />
        protected sealed override InstallationStatus GetStatus () {
            if (!ProductCode.HasValue) {
                OnError(Knowledgebase.GetProductCodeMissing(this));
                return InstallationStatus.Unknown;
            }
            // The product code is the braced string of ProductCode.
            string productCode = WindowsInstallerHelper.ToBracketedString(ProductCode);
            string progressActivity = "Checking status for product " + productCode;
            // Cleared before any check so that removals found by an earlier status call cannot
            // carry over into the next install.
            RelatedInstallationsToRemove.Clear();
            try {
                using (GenerateProgressActivity(progressActivity, "Finding installed products")) {
                    CurrentInstallation = new ProductInstallation(productCode, null, UserContexts.Machine);
                    if (!CurrentInstallation.IsInstalled) {
                        CurrentInstallation = null;
                        OnVerbose("Product is absent");
                        // In this class an absent product reports Absent. A subclass override may
                        // also add entries to RelatedInstallationsToRemove.
                        return CheckRelatedProducts();
                    }
                    OnVerbose("Product is installed on the machine");

                    if (PackageCode.HasValue) {
                        Guid localPackageCode;
                        // An advertised code that cannot be parsed counts as a mismatch. For
                        // example, installed {A} against package {B} adds the installation for
                        // removal and reports InstalledInDifferentConfiguration.
                        if (!Guid.TryParse(CurrentInstallation.AdvertisedPackageCode, out localPackageCode) || PackageCode != localPackageCode) {
                            RelatedInstallationsToRemove.Add(CurrentInstallation);
                            OnVerbose($"Package codes do not match (Local: {CurrentInstallation.AdvertisedPackageCode}, Package: {WindowsInstallerHelper.ToBracketedString(PackageCode)}). " +
                                      "The installed package needs to be uninstalled before this package can be installed.");
                            return InstallationStatus.InstalledInDifferentConfiguration;
                        }

                        OnVerbose($"Package code {WindowsInstallerHelper.ToBracketedString(PackageCode)} matches locally installed package. The package is installed.");
                    } else {
                        OnVerbose("Package code not specified--skipping package code verification.");
                    }

                    // A null list makes the comparison false, so no features are checked.
                    if (RequiredFeatures?.Count > 0) {
                        bool isAnyMissing = false;

                        // The loop does not stop at the first missing feature, so every feature's
                        // state gets logged.
                        foreach (string requiredFeature in RequiredFeatures) {
                            InstallState featureState = CurrentInstallation.GetFeatureState(requiredFeature);
                            OnDebug($"State of feature '{requiredFeature}': {featureState}");
                            // Only a Local state satisfies a feature. Any other state marks the
                            // installation as a different configuration.
                            if (featureState == InstallState.Local) {
                                OnVerbose($"Required feature {requiredFeature} is installed locally.");
                            } else {
                                OnVerbose($"Required feature {requiredFeature} is not installed.");
                                isAnyMissing = true;
                            }
                        }

                        if (isAnyMissing) {
                            return InstallationStatus.InstalledInDifferentConfiguration;
                        }
                    }

                    return InstallationStatus.Installed;
                }
            } catch (Exception x) {
                OnError(Knowledgebase.GetUnexpectedMsiStatusError(x, this));
                OnDebug(x);
                return InstallationStatus.Unknown;
            }
        }

        protected virtual InstallationStatus CheckRelatedProducts () => InstallationStatus.Absent;

        /// <summary>
        /// Performs an installation using the Windows Installer.
        /// </summary>
        /// <param name="whatIf">Whether this is a 'whatif' operation.</param>
        /// <param name="isRepair">Whether this is a repair installation.</param>
        /// <remarks>
        /// If the installation is determined to be a repair installation, use a repair command line, which will apply installation regardless of version.
        /// Otherwise, use a normal install command line, which will skip packages that are up-to-date or apply minor upgrades to previous versions.
        /// </remarks>
        protected sealed override void InstallInternal (bool whatIf, bool isRepair) {
            try {
                // Everything inside this block is covered by the outer catch, which reports the
                // error instead of throwing.
                using (ProgressActivity installProgress = GenerateProgressActivity("Installing MSI", "Preparing installation")) {
                    if (RelatedInstallationsToRemove.Count > 0) {
                        installProgress.SendProgressRecord("Uninstalling older versions");
                        bool removalFailed = false;

                        // Entries with an unparsable product code are skipped with a warning, so
                        // they are neither removed nor counted as failures.
                        foreach (MsiPackage removalPackage in MakeRemovalPackages()) {
                            OnVerbose($"A non-upgradeable prior version (product code {removalPackage.ProductCode:B}, package code {removalPackage.PackageCode:B}) was detected " +
                                      "and will be removed");
                            // Subscribing forwards the removal package's messages and progress
                            // under this install's activity.
                            using (SubscribeTo(removalPackage, installProgress.ActivityId)) {
                                InstallationStatus removeStatus = removalPackage.AsInstallable().Uninstall(whatIf);
                                // Both Absent and NotApplicable count as a successful removal.
                                if (removeStatus == InstallationStatus.Absent || removeStatus == InstallationStatus.NotApplicable) {
                                    OnVerbose("Uninstall of previous version was successful.");
                                } else {
                                    OnVerbose("Uninstall of previous version was unsuccessful.");
                                    removalFailed = true;
                                }
                            }
                        }

                        // Every removal is attempted before this check. A single failure then
                        // cancels the whole installation.
                        if (removalFailed) {
                            OnWarning("Uninstall of previous version was unsuccessful. New installation will not be attempted.");
                            return;
                        }
                    }

                    // A non-local file is copied into a folder named by its hash. Under whatIf, or
                    // after a failed copy, the original path is used.
                    var installerPath = new LocalPathEnsurer(PackageFile.Path, whatIf, installProgress, this);
                    installProgress.SendProgressRecord("Validating package file " + installerPath.LocalPath);
                    // The check compares the file against PackageFile.Hash. With no hash it only
                    // warns and continues.
                    if (!IsPackageValid(installerPath.LocalPath, PackageFile, whatIf)) {
                        return;
                    }

                    using (SetUpLoggingAndUI(whatIf)) {
                        installProgress.SendProgressRecord("Installing package");
                        // A repair runs only if the product was not absent at the last status
                        // check. It uses REINSTALL=ALL with REINSTALLMODE=vomus.
                        if (isRepair && LastStatus != InstallationStatus.Absent) {
                            OnDebug("Performing repair installation.");
                            Properties["REINSTALL"] = "ALL";
                            Properties["REINSTALLMODE"] = "vomus";
                        } else {
                            OnDebug("Performing standard installation.");
                            // Properties persists between calls, so repair keys left by an earlier
                            // run must be removed for a standard install.
                            Properties.Remove("REINSTALL");
                            Properties.Remove("REINSTALLMODE");
                        }

                        if ((RequiredFeatures != null) && (RequiredFeatures.Count > 0)) {
                            // ADDLOCAL is set when the product already exists, or when the caller
                            // did not supply INSTALLLEVEL. For example, features ["A","B"] give
                            // ADDLOCAL=A,B, but a fresh install with INSTALLLEVEL leaves feature
                            // selection to INSTALLLEVEL.
                            if ((LastStatus != InstallationStatus.Absent) || !Properties.ContainsKey("INSTALLLEVEL")) {
                                Properties["ADDLOCAL"] = string.Join(",", RequiredFeatures);
                            }
                        }

                        // The full string goes to Windows Installer. The masked string is only
                        // written to the log.
                        string propertyString = GetPropertyString(true);
                        string protectedPropertyString = GetPropertyString(false);

                        OnVerbose($"Installing package from \"{installerPath.LocalPath}\" with command line \"{protectedPropertyString}\"");

                        if (!whatIf) {
                            try {
                                // Busy errors are retried inside QueueWindowsInstallerAction. An
                                // InstallerException that escapes is reported here, so the reboot
                                // check below still runs.
                                QueueWindowsInstallerAction(() => Installer.InstallProduct(installerPath.LocalPath, propertyString));
                            } catch (InstallerException x) {
                                OnError(Knowledgebase.GetMsiWindowsInstallerInstallError(x, this));
                                OnDebug(x);
                            }

                            // REBOOT=ReallySuppress is a default property, so a needed reboot is
                            // only warned about, never performed.
                            if (Installer.RebootInitiated || Installer.RebootRequired) {
                                OnWarning("A reboot is required to update files that were in use during installation.");
                            }
                        }
                    }
                }
            } catch (Exception x) {
                OnError(Knowledgebase.GetUnexpectedMsiInstallError(x, this));
                OnDebug(x);
            }
        }

        /// <inheritdoc />
        protected sealed override void UninstallInternal (bool whatIf) {
            // Computed before the try, so the catch blocks and the log messages all use the same
            // braced code.
            string productCode = WindowsInstallerHelper.ToBracketedString(ProductCode);

            try {
                using (GenerateProgressActivity("Uninstalling MSI", "Uninstalling product")) {
                    using (SetUpLoggingAndUI(whatIf)) {
                        string propertyString = GetPropertyString(false);
                        OnVerbose($"Uninstalling product with product code {productCode} with command line {propertyString}");
                        if (!whatIf) {
                            // The log shows the masked properties, but the installer call gets the
                            // full string.
                            QueueWindowsInstallerAction(() => Installer.ConfigureProduct(productCode, 0, InstallState.Absent, GetPropertyString(true)));
                        }
                    }
                }
            } catch (InstallerException x) {
                OnError(Knowledgebase.GetMsiWindowsInstallerUninstallError(x, this));
                OnDebug(x);
            } catch (Exception x) {
                OnError(Knowledgebase.GetUnexpectedMsiUninstallError(x, this));
                OnDebug(x);
            }
        }

        /// <summary>
        /// A lazy iterator, so removal packages are created only as InstallInternal enumerates
        /// them. CreatePackage lets subclasses return their own type.
        /// </summary>
        private IEnumerable<MsiPackage> MakeRemovalPackages () {
            foreach (ProductInstallation installation in RelatedInstallationsToRemove) {
                MsiPackage removalPackage = CreatePackage();
                if (Guid.TryParse(installation.ProductCode, out Guid productCode)) {
                    // Assigning ProductCode raises ProductCodeChanged on the new package, which
                    // parses that product's cached MSI for its package code and hidden properties.
                    removalPackage.ProductCode = productCode;
                } else {
                    OnWarning($"Related installation {installation.ProductName} has an invalid product code. It will not be removed.");
                    continue;
                }

                // When the advertised code parses, it overrides the package code read during
                // parsing. Otherwise the parsed value stays.
                if (Guid.TryParse(installation.AdvertisedPackageCode, out Guid packageCode)) {
                    removalPackage.PackageCode = packageCode;
                }

                // Subclasses may add properties here for the uninstall of each related
                // installation.
                ApplyPropertiesForRemovalPackages(installation, removalPackage.Properties);
                yield return removalPackage;
            }
        }

        protected virtual void ApplyPropertiesForRemovalPackages (ProductInstallation installation, Dictionary<string, string> properties) { }

        protected virtual MsiPackage CreatePackage () => new MsiPackage();

        private void MsiPackage_PathChanged (object sender, EventArgs e) => ParseMsi(true);

        private void MsiPackage_ProductCodeChanged (object sender, EventArgs e) => ParseMsi(false);

        /// <summary>
        /// Reads the package read-only and then assigns the codes and hidden properties. A missing
        /// file changes nothing.
        /// </summary>
        private void ParseMsi (bool updateProductCode) {
            string localPath = GetPathOrCache();

            if (string.IsNullOrEmpty(localPath) || !File.Exists(localPath)) {
                return;
            }

            Guid? productCode = null;
            Guid? packageCode = null;
            List<string> hiddenProperties = null;

            try {
                using (var package = new InstallPackage(localPath, DatabaseOpenMode.ReadOnly)) {
                    if (updateProductCode && Guid.TryParse(package.Property["ProductCode"], out var productGuid)) {
                        productCode = productGuid;
                    }

                    // In an MSI, the summary information's revision number holds the package code.
                    if (Guid.TryParse(package.SummaryInfo.RevisionNumber, out var packageGuid)) {
                        packageCode = packageGuid;
                    }
                    string hiddenPropertiesString = package.Property["MsiHiddenProperties"];
                    hiddenProperties = new List<string>();
                    if (!string.IsNullOrWhiteSpace(hiddenPropertiesString)) {
                        // A value such as "PASSWORD;KEY" adds two names, and each of their values
                        // is masked in logged command lines.
                        hiddenProperties.AddRange(hiddenPropertiesString.Split(';'));
                    }
                }
            } catch (Exception x) {
                // After a failure, any codes not yet read stay null. Hidden properties stay null
                // if the failure came before they were set.
                OnWarning("An error occurred when extracting data from " + localPath + ".");
                OnDebug(x);
            }

            if (updateProductCode) {
                // ProductCode is assigned even when parsing failed, so it can become null.
                ProductCode = productCode;
            }

            PackageCode = packageCode;

            HiddenProperties.Clear();
            if (hiddenProperties != null) {
                HideAllProperties = false;
                HiddenProperties.UnionWith(hiddenProperties);
            } else {
                // If the hidden list could not be read, every property value is masked when
                // logged.
                HideAllProperties = true;
            }
        }
    }
}
