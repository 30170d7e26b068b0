using Epic.Release.Deployment.WindowsInstaller.Linq;
using Epic.Release.Diagnostics;
using Epic.Release.Versioning;
using Microsoft.Deployment.WindowsInstaller;
using Microsoft.Deployment.WindowsInstaller.Package;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Epic.Release.Deployment.WindowsInstaller
{
    /// <summary>
    /// Represents an installable Hyperspace Client Pack via an MSP file.
    /// </summary>
    public sealed class ClientPackPackage : WindowsInstallerPackageBase
    {
        public const string CommandNoun = "ECSMClientPackPackage";

        /// <summary>
        /// Initializes an instance of the ClientPackPackage class from the existing Windows Installer patch installation.
        /// </summary>
        /// <param name="installedPatch">
        /// The existing installation on the system.
        /// </param>
        private ClientPackPackage(PatchInstallation installedPatch) : this()
        {
            ProductCode = Guid.Parse(installedPatch.ProductCode);
            PackageCode = Guid.Parse(installedPatch.PatchCode);
        }

        /// <summary>
        /// Initializes an instance of the ClientPackPackage class.
        /// </summary>
        public ClientPackPackage()
        {
            _patchRemovalRequiredForInstall = false;
            _isPatchRemovalRequiredForInstallInitialized = false;
            UninstallMode = ClientPackUninstallMode.AllPacks;

            ResetPackageVersionCache();
            PathChanged += ClientPackPackage_PathChanged;
            ProductCodeChanged += ClientPackPackage_ProductCodeChanged;
            PackageCodeChanged += ClientPackPackage_PackageCodeChanged;
            SetInstallMspProperty();
        }

        private static readonly Version EquivalentInstallMSPVersion = new Version("82.0.0.0");

        /// <summary>
        /// Gets whether this package requires a Client Pack be removed for the install.
        /// </summary>
        public bool IsPatchRemovalRequiredForInstall
        {
            get
            {
                // The removal requirement is worked out lazily as a side effect of GetStatus,
                // which sets both fields through CheckInstalledPacks.
                if (!_isPatchRemovalRequiredForInstallInitialized)
                {
                    GetStatus();
                    _isPatchRemovalRequiredForInstallInitialized = true;
                }

                return _patchRemovalRequiredForInstall;
            }
        }

        private Lazy<PackageVersion> _packageVersionCache;
        private EpicMsiPackage _basePackage;
        private InstallationStatus _lastBaseStatus;
        private bool _patchRemovalRequiredForInstall;
        private bool _isPatchRemovalRequiredForInstallInitialized;

        /// <summary>
        /// Gets the package version of this Client Pack from the MSP file or MSI database.  Automation users may set this property to indicate the pack level of the client pack.
        /// </summary>
        /// <exception cref="ArgumentException">
        /// The property was set to a package version with a type that does not have a direct mapping to a product code.
        /// </exception>
        /// <cmdlet-generator:genericProxy targetAccessibility="public" targetName="PackageVersion" name="InstallerVersion" cmdletParameterWriteAccessibility="default" targetGeneratedPropertyType="generic"/>
        public PackageVersion InstallerVersion
        {
            get
            {
                return _packageVersionCache.Value;
            }
            set
            {
                // The backing field is never null
                _packageVersionCache = new Lazy<PackageVersion>(() => value);
            }
        }

        /// <summary>
        /// Gets or sets whether all packs or all packs AND the base install should be removed on uninstall. Defaults to AllPacks
        /// </summary>
        public ClientPackUninstallMode UninstallMode { get; set; }

        /// <summary>
        /// Gets the base package associated with this Client Pack.  Automation users may set this property to indicate the base package associated with this pack level.
        /// </summary>
        /// <exception cref="ArgumentException">
        /// The property was set to a package with a release type that does not have a direct mapping to a product code.
        /// This check cannot be performed without deployment automation available.
        /// </exception>
        /// <cmdlet-generator:genericProxy to="Epic.Release.Deployment.CDI.EpicDeploymentProduct" name="BasePackage" cmdletParameterWriteAccessibility="protected"/>
        public EpicMsiPackage BasePackage
        {
            get
            {
                // The base package is built from the product code on demand. It is cleared when
                // the product code changes, so it is rebuilt to match.
                if (_basePackage == null && this.ProductCode != null)
                {
                    _basePackage = new EpicMsiPackage()
                    {
                        ProductCode = this.ProductCode
                    };
                }
                return _basePackage;
            }

            set
            {
                _basePackage = value;
            }
        }

        /// <summary>
        /// Gets whether the user can supply an MSI path for use by the uninstaller.
        /// </summary>
        public override bool HasUninstallData
        {
            get
            {
                return this.ProductCode != null;
            }
        }

        /// <summary>
        /// Gets the hidden properties for logging purposes.
        /// Do not modify the contents of this hashset - clone it into a new hashset first.
        /// </summary>
        protected internal override ISet<string> HiddenProperties
        {
            get
            {
                if (BasePackage == null)
                {
                    return base.HiddenProperties;
                }
                else
                {
                    return BasePackage.HiddenProperties;
                }
            }
        }

        /// <summary>
        /// Gets whether to hide all property values globally
        /// </summary>
        protected internal override bool HideAllProperties
        {
            get
            {
                if (BasePackage == null)
                {
                    return base.HideAllProperties;
                }
                else
                {
                    return this.BasePackage.HideAllProperties;
                }
            }
        }

        /// <summary>
        /// Gets or sets whether to allow downgrades during installation.
        /// </summary>
        /// <definition>
        /// <explanation>Whether to permit uninstalling a pack with higher version numbers and a higher pack level in favor of this pack.</explanation>
        /// </definition>
        public bool AllowDowngrades { get; set; }

        /// <summary>
        /// Resets the cache for the package version requested.
        /// </summary>
        private void ResetPackageVersionCache()
        {
            // If this is a new cache that has never been populated (or the package version has actually changed)
            // Then populate a new lazy object with the lambda for new extraction
            if (_packageVersionCache == null || _packageVersionCache.IsValueCreated)
            {
                // A new Lazy is created only when the old one has already produced a value. A Lazy
                // that has not yet run will read the current path and codes anyway when it first
                // does.
                _packageVersionCache = new Lazy<PackageVersion>(GetPackageVersion);
            }
        }

        /// <summary>
        /// Gets the path to this package for extraction, either from the user-specified path or by querying the system for this package's cached MSP file.
        /// </summary>
        /// <returns>
        /// The user-specified path, or the queried MSP path.  If none are found, returns null.
        /// </returns>
        private string GetPathOrCachedMsp()
        {
            // A user-supplied path is used only if the file exists. Otherwise the locally cached
            // MSP of the installed patch is used.
            if (!string.IsNullOrEmpty(PackageFile?.Path) && File.Exists(PackageFile.Path))
            {
                //1. Check for user-provided path
                return PackageFile.Path;
            }

            //2. Check for cached MSP if no user path was provided or the provided MSP is invalid
            if (ProductCode == null || PackageCode == null)
            {
                return null;
            }

            PatchInstallation installedPatch = WindowsInstallerHelper.GetInstalledPatch(ProductCode.Value, PackageCode.Value);
            if (installedPatch != null && installedPatch.IsInstalled)
            {
                return installedPatch.LocalPackage;
            }

            return null;
        }

        /// <summary>
        /// Extracts the Hyperspace Client Pack version from the MSP database file if available, or from the MSI if not.
        /// This method does not take any other factors (such as the Progress) into the version, even though the IU number is a factor in uninstallation.
        /// </summary>
        /// <returns>
        /// The package version of this MSP file, as composed using the WindowsInstallerHelper methods from the property values, or null if no version data can be determined.
        /// This does not consider the MODULECONFIG value.
        /// </returns>
        private PackageVersion GetPackageVersion()
        {
            string path = GetPathOrCachedMsp();

            if (string.IsNullOrEmpty(path))
            {
                //3. Fallback to the base package this client pack is intended for if no other source is available
                return BasePackage?.InstallerVersion;
            }

            try
            {
                using (EpicQPatchDatabase patch = new EpicQPatchDatabase(path))
                {
                    return WindowsInstallerHelper.GetPackageVersion(patch);
                }

            }
            catch (Exception exc)
            {
                OnError(Knowledgebase.GetCPPackageVersionExtractError(exc, this));
                OnDebug(exc);
                return null;
            }
        }

        /// <summary>
        /// Gets the installation status of this ClientPackPackage.
        /// </summary>
        /// <returns>
        /// The installation status of the package that is displayed when a user searches by ProductCode and PackageCode, which are properties of this package.
        /// </returns>
        /// <remarks>
        /// <para>
        /// The status of the package must be checked before installing or uninstalling to determine if:
        /// <list type="bullet">
        /// <item><description>The package is already installed, or already not installed and does not need installation or removal</description></item>
        /// <item><description>Information on the existing installation pack is available</description></item>
        /// <item><description>Any patch with the same or newer version exists on the computer, which must be removed before a superseded pack can be installed.</description></item>
        /// </list>
        /// </para>
        /// <para>
        /// If the user provides us with a product code and patch code that represent an installed patch, this method should return Installed, even if the supplied data is mismatched.
        /// For example, if the user provides a pre-GA-2018 product code and GA-2018 patch code for a GA-2018 installation, return Installed.
        /// </para>
        /// </remarks>
        protected override InstallationStatus GetStatus()
        {
            try
            {
                //0. Check if product code is specified
                if (ProductCode == null)
                {
                    OnError(Knowledgebase.GetCPProductOrPackageCodeMissing(this));
                    return InstallationStatus.Unknown;
                }

                //1. Check for updates listed to both be removed and that are also included in the package
                List<string> updatesRemovedAndIncluded = new List<string>(RemovedUpdates.Where(updateName => InstallerVersion.UpdatesIncluded.ContainsUpdateWithName(updateName)));
                if (updatesRemovedAndIncluded.Count > 0)
                {
                    OnError(Knowledgebase.GetCPUpdatesRemovedAndIncluded(this));
                    OnVerbose("The following updates listed in the remove list are also included in the package: " + string.Join(", ", updatesRemovedAndIncluded));
                    return InstallationStatus.Unknown;
                }

                //2. Check for base package installation
                if (BasePackage == null)
                {
                    OnDebug("It shouldn't be possible to have no base package but have a defined product code.");
                    return InstallationStatus.Unknown;
                }

                string localizedActivityName = "Validating client pack";
                using (var progressActivity = GenerateProgressActivity(localizedActivityName, "Checking base installation status"))
                {
                    using (SubscribeTo(BasePackage, progressActivity.ActivityId))
                    {
                        _lastBaseStatus = BasePackage.AsInstallable().GetStatus();
                        OnVerbose(string.Format("Base package returned status {0}", _lastBaseStatus));
                        switch (_lastBaseStatus)
                        {
                            // A missing base is acceptable only if it can be installed from
                            // install data before the pack; otherwise the status is Broken.
                            case InstallationStatus.Absent:
                                //3. If the base package is not installed, can we install it safely?
                                if (BasePackage.HasInstallData)
                                {
                                    OnVerbose("The base package is not installed currently, but will be installed automatically prior to installing the client pack");
                                    return InstallationStatus.Absent;
                                }
                                else
                                {
                                    OnError(Knowledgebase.GetCPNoBaseInstallData(this), EventContexts.PackageMethod);
                                    return InstallationStatus.Broken;
                                }
                            // A partial install or version mismatch falls through and is repaired
                            // later in CheckAndInstallBase.
                            case InstallationStatus.InstalledInDifferentConfiguration:
                            case InstallationStatus.IncompatibleButInstalled:
                                OnWarning("The base package is installed on the system, but it is in a broken state. A repair will be attempted prior to installing the client pack.");
                                break;
                            case InstallationStatus.Installed:
                                OnVerbose("The base package is installed on the system");
                                break;
                            case InstallationStatus.Unknown:
                            default:
                                OnError(Knowledgebase.GetCPBaseInstallBroken(this), EventContexts.PackageMethod);
                                return InstallationStatus.Broken;
                        }
                    }

                    InstallationStatus packStatus;
                    bool anyInstalled;

                    //4. Check if an installation of this client pack exists already
                    if (PackageCode != null)
                    {
                        progressActivity.SendProgressRecord("Examining installed client packs");

                        //This method locates the installation but does not check for the presence of the patch package file
                        PatchInstallation installedPatch = WindowsInstallerHelper.GetInstalledPatch(ProductCode.Value, PackageCode.Value);
                        if (installedPatch != null && installedPatch.IsInstalled)
                        {
                            OnVerbose("Patch found with patch code " + WindowsInstallerHelper.ToBracketedString(PackageCode) + " installed for product code " + WindowsInstallerHelper.ToBracketedString(ProductCode));
                            // An exact product and patch code match counts as Installed, even if
                            // the other checks below would disagree.
                            return InstallationStatus.Installed;
                        }

                        PatchInstallation currentInstallation = WindowsInstallerHelper.GetInstalledPatches(ProductCode.Value, PatchStates.Applied).FirstOrDefault();
                        anyInstalled = currentInstallation != null && currentInstallation.IsInstalled;

                        if (anyInstalled)
                        {
                            OnVerbose($"Current installed pack has patch code {currentInstallation.PatchCode}.");
                        }
                        else
                        {
                            OnVerbose("No packs currently installed.");
                        }

                        CheckInstalledPacks(out bool isUnknown, out bool isIncompatible);
                        //If any current packs are supersets of the package being installed, then this status operation should return an indeterminate state that causes the install method to return early.
                        if (isUnknown)
                        {
                            packStatus = InstallationStatus.Unknown;
                        }
                        else if (isIncompatible)
                        {
                            packStatus = InstallationStatus.Broken;
                        }
                        else
                        {
                            //Otherwise ensure that the installation command line is generated with an uninstall operation of the current pack as appropriate
                            packStatus = InstallationStatus.Absent;
                        }
                    }
                    else
                    {
                        PatchInstallation currentInstallation = WindowsInstallerHelper.GetInstalledPatches(ProductCode.Value, PatchStates.Applied).FirstOrDefault();
                        anyInstalled = currentInstallation != null && currentInstallation.IsInstalled;

                        // Without a package code there is nothing to compare against, so the pack
                        // status is Broken.
                        packStatus = InstallationStatus.Broken;
                    }

                    // In AllPacksAndBaseInstall mode, the base status is folded into the result so
                    // that uninstall also considers the base.
                    if (UninstallMode == ClientPackUninstallMode.AllPacksAndBaseInstall)
                    {
                        return DeploymentHelper.GetCompositeStatus(packStatus, _lastBaseStatus);
                    }

                    // When some pack is already applied, the result is combined with Installed so
                    // that callers see a product that is not absent.
                    if (anyInstalled)
                    {
                        return DeploymentHelper.GetCompositeStatus(packStatus, InstallationStatus.Installed);
                    }

                    return packStatus;
                }
            }
            catch (Exception exc)
            {
                OnError(Knowledgebase.GetUnexpectedCPStatusError(exc, this));
                OnDebug(exc);
                return InstallationStatus.Unknown;
            }
        }

        /// <summary>
        /// Identifies if any other client packs are installed and determines what actions are needed
        /// prior to the installation of the current client pack.
        /// </summary>
        /// <param name="isUnknown">
        /// Receives a value indicating whether the status of the currently-installed client pack could not be determined.
        /// </param>
        /// <param name="isIncompatible">
        /// Receives a value indicating whether the currently-installed client pack is newer and incompatible.
        /// </param>
        private void CheckInstalledPacks(out bool isUnknown, out bool isIncompatible)
        {
            isUnknown = false;
            isIncompatible = false;

            // With no version to compare, no removal is required, and the flag is marked
            // initialized so the property getter does not rerun GetStatus.
            if (InstallerVersion == null)
            {
                OnVerbose("Cannot determine pack version. Skipping superseding checks against installed packs.");
                _patchRemovalRequiredForInstall = false;
                _isPatchRemovalRequiredForInstallInitialized = true;
                return;
            }

            IEnumerable<PatchInstallation> installedPatches;
            // There will always be a product code or we wouldn't be at this point
            // ReSharper disable once PossibleInvalidOperationException
            installedPatches = WindowsInstallerHelper.GetInstalledPatches(ProductCode.Value);

            foreach (PatchInstallation patchInstallation in installedPatches)
            {
                //It is logically possible for there to be one installed copy of a previous version of a patch, and then user to attempt to install the same patch after manually or silently uninstalling.
                //By returning the patch code with this installation in the MspPatches property, we allow for the check to identify it is absent.
                //This scenario is, however, unlikely.
                if (!StringComparer.OrdinalIgnoreCase.Equals(patchInstallation.PatchCode, WindowsInstallerHelper.ToBracketedString(PackageCode)) && patchInstallation.IsInstalled)
                {
                    try
                    {
                        using (EpicQPatchDatabase currentPatchDatabase = new EpicQPatchDatabase(patchInstallation.LocalPackage))
                        {
                            PackageVersion currentInstallationVersion;
                            try
                            {
                                currentInstallationVersion = WindowsInstallerHelper.GetPackageVersion(currentPatchDatabase);
                            }
                            catch (ArgumentException exc)
                            {
                                OnError(Knowledgebase.GetInstalledPackageInvalid(exc, this));
                                isUnknown = true;
                                // A pack whose version cannot be read marks the status unknown,
                                // and the loop moves on to the other packs.
                                continue;
                            }
                            // CanUpgrade decides whether the installed pack can give way to this
                            // one. Allowing any removed updates is treated like allowing
                            // downgrades for the purposes of this check.
                            if (PackageVersion.CanUpgrade(currentInstallationVersion, InstallerVersion, RemovedUpdates, AllowDowngrades || AllowAnyRemovedUpdates, out var transitionUpdatesToPotentialPatch, out var unremovableUpdates))
                            {
                                // When no direct upgrade path exists, the installed packs must be
                                // removed before this pack is applied.
                                if (!PackageVersion.CanUpgradeDirectly(currentInstallationVersion, InstallerVersion, out transitionUpdatesToPotentialPatch, out unremovableUpdates))
                                {
                                    _patchRemovalRequiredForInstall = true;
                                    _isPatchRemovalRequiredForInstallInitialized = true;

                                    // transitionUpdates consists of the new package's updates not installed on the current version,
                                    // plus the new package's updates removed from the current version.

                                    // relevantProblemUpdates represents the updates from the currently-installed package that are in listed to be removed in the new package
                                    // and not in transitionUpdates, implying the updates would be added to the system but not be removed.
                                    UpdateCollection relevantProblemUpdates = new UpdateCollection(unremovableUpdates.Except(transitionUpdatesToPotentialPatch));
                                    if (relevantProblemUpdates.Count > 0)
                                    {
                                        OnVerbose("Installed client pack " + patchInstallation.DisplayName + " contains the following updates that are listed in the remove list: " + string.Join(", ", relevantProblemUpdates));
                                    }

                                    if (unremovableUpdates.Count > 0)
                                    {
                                        OnVerbose("Installed client pack " + patchInstallation.DisplayName + " contains the following updates that are not contained in the new package and are not listed in the RemovedUpdates list: " + string.Join(", ", unremovableUpdates));
                                    }
                                }
                                else
                                {
                                    // MSP Patch IU update
                                    if (currentInstallationVersion.Version.Minor < InstallerVersion.Version.Minor)
                                    {
                                        _patchRemovalRequiredForInstall = true;
                                        _isPatchRemovalRequiredForInstallInitialized = true;
                                        OnVerbose(string.Format("Installed client pack {0} has IU level {1}, which is less than the IU level of the current pack, {2}", patchInstallation.DisplayName, currentInstallationVersion.Version.Minor, InstallerVersion.Version.Minor));

                                    }
                                }
                            }
                            else
                            {
                                if (AllowDowngrades)
                                {
                                    //Install everything.  Not recommended.
                                    _patchRemovalRequiredForInstall = true;
                                    _isPatchRemovalRequiredForInstallInitialized = true;
                                    OnWarning(string.Format("Installed client pack {0} has version {1}, which is higher than the new package's version of {2}.", patchInstallation.DisplayName, currentInstallationVersion.Version, InstallerVersion.Version));
                                    // With downgrades allowed, the first higher-version pack sets
                                    // removal and returns at once, so the remaining installed
                                    // packs are not checked.
                                    return;
                                }

                                if (unremovableUpdates.Count > 0)
                                {
                                    OnError(Knowledgebase.GetCPUnintendedRemovedUpdates(patchInstallation, this), EventContexts.PackageMethod);
                                    OnVerbose("Installed client pack " + patchInstallation.DisplayName + " contains the following updates that are not contained in the new package and are not listed in the RemovedUpdates list: " + string.Join(", ", unremovableUpdates));
                                }
                                else
                                {
                                    OnError(Knowledgebase.GetCPDowngrade(patchInstallation, this), EventContexts.PackageMethod);
                                    OnVerbose(string.Format("Installed client pack {0} has version {1}, which is higher than the new package's version of {2}.", patchInstallation.DisplayName, currentInstallationVersion.Version, InstallerVersion.Version));
                                }

                                // A higher version without downgrades marks the pack incompatible,
                                // and GetStatus then reports Broken.
                                isIncompatible = true;
                            }
                        }
                    }
                    catch (InstallerException exc)
                    {
                        OnError(Knowledgebase.GetInstalledCPExtractError(exc, this));
                        OnDebug(exc);
                        isUnknown = true;
                    }
                }
            }

            // The loop failed to find any conflicts.  No uninstalls are necessary.
            if (!_isPatchRemovalRequiredForInstallInitialized)
            {
                _patchRemovalRequiredForInstall = false;
                _isPatchRemovalRequiredForInstallInitialized = true;
            }
        }

        /// <summary>
        /// Installs the Client Pack.
        /// </summary>
        /// <param name="whatIf">
        /// Indicates whether to only log the operation that will be performed without undertaking the operation itself.
        /// </param>
        /// <param name="isRepair">
        /// Indicates whether to repair an existing installation of this item, only taking effect if the item is already installed.
        /// </param>
        protected override void InstallInternal(bool whatIf, bool isRepair)
        {
            try
            {
                using (ProgressActivity progress = GenerateProgressActivity("Installing client pack", "Preparing to install"))
                {
                    // Leftover HotFix keys are removed before the base check and the install, so
                    // stale entries are not seen by the steps that follow.
                    CleanUpOrphanedRegistryContent(whatIf);
                    // These properties are set again on every operation, in case the Properties
                    // collection was changed after construction.
                    SetInstallMspProperty();

                    #region Base package install assurance
                    if (!CheckAndInstallBase(whatIf, isRepair, progress))
                    {
                        return;
                    }

                    if (isRepair)
                    {
                        // A repair with no pack present becomes a normal install, and the base
                        // repair is skipped.
                        if (LastStatus == InstallationStatus.Absent)
                        {
                            OnVerbose("Repair install requested, but the client pack is absent. Running standard installation.");
                        }
                        else
                        {
                            // When the base has install data, it was already repaired through
                            // CheckAndInstallBase. Otherwise a direct product-code repair is used
                            // instead.
                            if (BasePackage.HasInstallData)
                            {
                                OnVerbose(string.Format("Repair install requested for a client pack with status {0}. The base install was repaired using CDI.", LastStatus));
                            }
                            else
                            {
                                RepairBaseInstallDirect(whatIf, progress);
                            }
                        }
                    }
                    #endregion

                    // This field is filled by GetStatus, which must run before this method is
                    // called.
                    if (_patchRemovalRequiredForInstall)
                    {
                        OnVerbose("Non-superseded packs detected. Uninstalling all previously-installed packs.");
                        if (!RemovePatches(whatIf, progress))
                        {
                            return;
                        }
                    }

                    progress.SendProgressRecord("Installing client pack");

                    // Two property strings are built: the true form goes to Windows Installer, and
                    // the false form, with hidden values masked, is the one written to the log.
                    string commandLine = GetPropertyString(true);
                    string hiddenCommandLine = GetPropertyString(false);

                    //https://docs.microsoft.com/en-us/windows/desktop/WindowsInstaller/installer-applypatch
                    //The optional parameter is a property string in the following form:
                    //PROPERTY1=VALUE1 PROPERTY2=VALUE2
                    WindowsInstallerPackageBase.LocalPathEnsurer installerPath;
                    try
                    {
                        installerPath = new WindowsInstallerPackageBase.LocalPathEnsurer(PackageFile.Path, whatIf, progress, this);
                        progress.SendProgressRecord("Validating package file " + installerPath.LocalPath);
                        if (!IsPackageValid(installerPath.LocalPath, PackageFile, whatIf))
                        {
                            return;
                        }

                        OnVerbose("Installing client pack from " + installerPath.LocalPath + " with command line " + hiddenCommandLine);
                        using (SetUpLoggingAndUI(whatIf))
                        {
                            if (!whatIf)
                            {
                                QueueWindowsInstallerAction(() => Installer.ApplyPatch(installerPath.LocalPath, commandLine));
                            }
                        }
                    }
                    catch (InstallerException exc)
                    {
                        OnError(Knowledgebase.GetCPInstallationWindowsInstallerError(exc, this));
                        OnDebug(exc);
                    }
                }
            }
            catch(Exception exc)
            {
                OnError(Knowledgebase.GetUnexpectedCPInstallError(exc, this));
                OnDebug(exc);
            }
        }

        /// <summary>
        /// Uses the configure product method to reinstall all packs, steamrolling through corruptions in the base install.
        /// </summary>
        /// <param name="whatIf">
        /// Indicates whether to only log the operation that will be performed without undertaking the operation itself.
        /// </param>
        /// <param name="progress">
        /// The progress activity used to track the parent operation's progress.
        /// </param>
        private void RepairBaseInstallDirect(bool whatIf, ProgressActivity progress)
        {
            RepairBaseInstallDirect(whatIf, progress, false);
        }

        /// <summary>
        /// Uses the configure product method to reinstall all packs, steamrolling through corruptions in the base install.
        /// </summary>
        /// <param name="whatIf">
        /// Indicates whether to only log the operation that will be performed without undertaking the operation itself.
        /// </param>
        /// <param name="progress">
        /// The progress activity used to track the parent operation's progress.
        /// </param>
        /// <param name="registryOnly">
        /// Indicates that the repair is to be performed on the registry settings only, to remove orphaned registry entries.
        /// This option should only be used after an operation that does not attempt to reinstall all patches afterwards, such as uninstalling the currently-installed patch.
        /// </param>
        private void RepairBaseInstallDirect(bool whatIf, ProgressActivity progress, bool registryOnly)
        {
            progress.SendProgressRecord("Repairing base install");
            if (registryOnly)
            {
                OnVerbose("Repairing registry data after client pack uninstall.");
            }
            else
            {
                OnVerbose(String.Format("Repair install requested for a client pack with status {0}. Not enough information was available to repair using CDI. Repairing using product code only.", LastStatus));
            }
            if (!whatIf)
            {
                try
                {
                    // The product code is formatted with braces ("B"), as Windows Installer
                    // expects. A full repair uses "omus" and suppresses reboots, while the
                    // registry-only pass uses "m" alone.
                    QueueWindowsInstallerAction(() => Installer.ConfigureProduct(
                        ProductCode.Value.ToString("B", CultureInfo.InvariantCulture),
                        0,
                        InstallState.Local,
                        "REINSTALL=\"ALL\" " + $"REINSTALLMODE=" + (registryOnly ? "\"m\"" : "\"omus\" REBOOT=\"ReallySuppress\"")));
                }
                catch (InstallerException exc)
                {
                    OnError(Knowledgebase.GetCPRepairWindowsInstallerError(exc, this));
                    OnDebug(exc);
                }
            }
        }

        /// <summary>
        /// Checks the assigned base package of this pack, and installs the base package if applicable.
        /// </summary>
        /// <param name="whatIf">
        /// Indicates whether to only log the operation that will be performed without undertaking the operation itself.
        /// </param>
        /// <param name="isRepair">
        /// Indicates whether to repair an existing installation of this item, only taking effect if the item is already installed.
        /// </param>
        /// <param name="progress">
        /// The progress activity used to track the parent operation's progress.
        /// </param>
        /// <returns>
        /// True if the install method is still permitted to continue installation, false if it is not.
        /// </returns>
        private bool CheckAndInstallBase(bool whatIf, bool isRepair, ProgressActivity progress)
        {
            progress.SendProgressRecord("Checking base installation");
            //The last status is already error-checked before this, as GetStatus must be called prior to the InstallInternal method.
            using (SubscribeToAndSetPropertiesInBase(progress))
            {

                if (BasePackage.HasInstallData)
                {
                    bool baseOperationIsRepair;

                    switch (_lastBaseStatus)
                    {
                        case InstallationStatus.Installed:
                            //If the base is installed, and this pack is being repaired, repair the base install too.
                            baseOperationIsRepair = isRepair;
                            break;
                        case InstallationStatus.InstalledInDifferentConfiguration:
                        case InstallationStatus.Absent:
                            //If the base is either not installed or partially installed, perform a standard install
                            baseOperationIsRepair = false;
                            break;
                        // A version mismatch is handled as a repair of the base, while a partial
                        // install or a missing base gets a fresh install.
                        case InstallationStatus.IncompatibleButInstalled:
                            baseOperationIsRepair = true;
                            break;
                        default:
                            //Enum value out of range
                            OnDebug("This error should not be possible here, as GetStatus should throw the error first and prevent installation from being attempted.");
                            return false;
                    }

                    progress.SendProgressRecord("Confirming base installation state");

                    // Any base result other than Installed stops the pack install, so the pack is
                    // never applied over a broken base.
                    _lastBaseStatus = BasePackage.AsInstallable().Install(whatIf, baseOperationIsRepair);
                    if (_lastBaseStatus != InstallationStatus.Installed)
                    {
                        OnVerbose(string.Format("Base package installation result: {0}", _lastBaseStatus));
                        OnWarning("Base installation or repair failed. Client pack installation will not be attempted.");
                        return false;
                    }

                    OnVerbose("Base install installation/repair successful");
                }
                else
                {
                    //Non-quirky clean installations need no action.
                    if (_lastBaseStatus != InstallationStatus.Installed)
                    {
                        OnDebug(String.Format("The base package does not have install data, but the base package is not installed (last status {0}). This should have been caught in GetStatus.", _lastBaseStatus));
                        return false;
                    }
                    else if (isRepair)
                    {
                        //Assume the user provided a bad path to a good MSI
                        OnWarning("A client pack repair was requested, but the base MSI installation data was not given. The cached base MSI location will be used.");
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Removes the Hyperspace Client Pack and all application of its corresponding MSP update from the System.
        /// </summary>
        /// <param name="whatIf">
        /// Indicates whether to only log the operation that will be performed without undertaking the operation itself.
        /// </param>
        protected override void UninstallInternal(bool whatIf)
        {
            try
            {
                using (ProgressActivity progress = GenerateProgressActivity("Uninstalling client pack", "Determining packs to uninstall"))
                {
                    SetInstallMspProperty();
                    switch (UninstallMode)
                    {
                        case ClientPackUninstallMode.Automatic:
                        case ClientPackUninstallMode.AllPacks:
                            RemovePatches(whatIf, progress);
                            break;
                        case ClientPackUninstallMode.AllPacksAndBaseInstall:
                            // The major version is captured before the base uninstall, because
                            // InstallerVersion can fall back to the base package once no pack file
                            // or installed patch remains to read it from.
                            int? majorVersion = InstallerVersion?.Version?.Major;
                            progress.SendProgressRecord("Uninstalling base install");
                            using (SubscribeToAndSetPropertiesInBase(progress))
                            {
                                BasePackage.AsInstallable().Uninstall(whatIf);
                            }
                            // Registry cleanup runs after the base uninstall here, so the checks
                            // against installed patches see the final state.
                            CleanUpOrphanedRegistryContent(whatIf, majorVersion);
                            break;
                        default:
                            throw new NotSupportedException();
                    }
                }
            }
            catch (Exception exc)
            {
                OnError(Knowledgebase.GetUnexpectedCPUninstallError(exc, this));
                OnDebug(exc);
            }
        }

        /// <summary>
        /// Subscribes to the base package's events and sets its properties.
        /// </summary>
        /// <param name="progress">
        /// The progress activity used to track the parent operation's progress.
        /// </param>
        private IDisposable SubscribeToAndSetPropertiesInBase(ProgressActivity progress)
        {
            IDisposable ret = SubscribeTo(BasePackage, progress.ActivityId);
            //Pass down disable options
            BasePackage.Logging = this.Logging;
            BasePackage.LogPath = this.LogPath;
            BasePackage.MaxWaitTimeInMinutes = this.MaxWaitTimeInMinutes;
            return ret;
        }

        /// <summary>
        /// Removes all installed client packs.
        /// </summary>
        /// <param name="whatIf">
        /// Indicates whether to only log the operation that will be performed without undertaking the operation itself.
        /// </param>
        /// <param name="progress">
        /// The progress activity used to track the parent operation's progress.
        /// </param>
        /// <returns>
        /// True if the install method is still permitted to continue installation, false if it is not.
        /// </returns>
        private bool RemovePatches(bool whatIf, ProgressActivity progress)
        {
            //https://docs.microsoft.com/en-us/windows/desktop/WindowsInstaller/standard-installer-command-line-options
            //https://docs.microsoft.com/en-us/windows/desktop/msi/patch-uninstall-switch
            IEnumerable<PatchInstallation> patches = WindowsInstallerHelper.GetInstalledPatches(ProductCode.Value);
            // Having no installed packs is a success, which lets the install go ahead.
            if (!patches.Any())
            {
                OnVerbose("No client packs to remove.");
                return true;
            }

            List<string> patchesToRemove = new List<string>();
            foreach (PatchInstallation patch in patches)
            {
                //Provide sans-MSP uninstall package paths, if the client no longer has the cached MSP path!
                if (!string.IsNullOrEmpty(patch.LocalPackage))
                {
                    patchesToRemove.Add(patch.LocalPackage);
                }
                else
                {
                    patchesToRemove.Add(patch.PatchCode);
                }
            }

            using (SetUpLoggingAndUI(whatIf))
            {
                progress.SendProgressRecord($"Removing {patchesToRemove.Count} packs");
                string commandLine = GetPropertyString(true);
                string hiddenCommandLine = GetPropertyString(false);

                OnVerbose($"Removing {patchesToRemove.Count} packs with command line {hiddenCommandLine}");
                OnVerbose("Patch codes of removed patches: " + string.Join(", ", patchesToRemove));
                if (!whatIf)
                {
                    try
                    {
                        QueueWindowsInstallerAction(() => Installer.RemovePatches(patchesToRemove, WindowsInstallerHelper.ToBracketedString(ProductCode), commandLine));
                    }
                    catch (InstallerException exc)
                    {
                        OnError(Knowledgebase.GetCPUninstallationWindowsInstallerError(exc, this));
                        OnDebug(exc);
                        // Returning false stops InstallInternal from applying the new pack on top
                        // of packs that could not be removed.
                        return false;
                    }
                }

                // After the patches are removed, a registry-only reinstall (REINSTALLMODE "m")
                // refreshes the product's registry data. Orphaned HotFix keys are then cleaned up.
                // This happens even under WhatIf, where both steps only log.
                RepairBaseInstallDirect(whatIf, progress, true);
                CleanUpOrphanedRegistryContent(whatIf);
            }

            return true;
        }

        /// <summary>
        /// Removes orphaned HotFix subkeys for the current installer version that correspond to uninstalled QIUs.
        /// </summary>
        /// <param name="whatIf">
        /// Indicates whether to only log the operation that will be performed without undertaking the operation itself.
        /// </param>
        private void CleanUpOrphanedRegistryContent(bool whatIf)
        {
            CleanUpOrphanedRegistryContent(whatIf, InstallerVersion?.Version?.Major);
        }

        /// <summary>
        /// Removes orphaned HotFix subkeys for the current installer version that correspond to uninstalled QIUs.
        /// </summary>
        /// <param name="whatIf">
        /// Indicates whether to only log the operation that will be performed without undertaking the operation itself.
        /// </param>
        /// <param name="majorVersion">
        /// The major version of the installer (2016, 2018, etc.), which represents GA- or pre-GA-2018 pack versions.
        /// </param>
        private void CleanUpOrphanedRegistryContent(bool whatIf, int? majorVersion)
        {
            // Without a major version the HotFix key name cannot be formed, so cleanup is skipped
            // with a warning rather than guessing a key.
            if (!majorVersion.HasValue)
            {
                OnWarning("Installer version cannot be determined. Skipping orphaned registry entry cleanup.");
                return;
            }
            else
            {
                CleanUpOrphanedRegistryContent(whatIf, majorVersion.Value);
            }
        }

        /// <summary>
        /// Removes orphaned HotFix subkeys for the current installer version that correspond to uninstalled QIUs.
        /// </summary>
        /// <param name="whatIf">
        /// Indicates whether to only log the operation that will be performed without undertaking the operation itself.
        /// </param>
        /// <param name="majorVersion">
        /// The major version of the installer (2016, 2018, etc.), which represents GA- or pre-GA-2018 pack versions.
        /// </param>
        private void CleanUpOrphanedRegistryContent(bool whatIf, int majorVersion)
        {
            //The Client Pack MSPs write to both HKEY_LOCAL_MACHINE\Software\Epic Systems Corporation and HKEY_CLASSES_ROOT\Installer\Patches
            //Writes occur within the component sequence
            //Removing a qiu from working-status does not remove the product code subkey from the patch subkeys, nor does it remove the subkey from
            //the Epic Systems Corporation subkey

            //For orphaned patch subkeys, pre-GA-2018 pack methodology is to remove it if every subkey can be deleted without a ERROR_ACCESS_DENIED error, and the product code subkey has no children

            //For cleanliness, we remove keys under HKLM\Software\Epic Systems Corporation with a product code and patch code that don't belong to an installed package

            string deploymentCodeKey = $"Software\\Epic Systems Corporation\\{majorVersion}HotFix";

            OnVerbose("Searching " + deploymentCodeKey + " for orphaned patch registry entries");
            // The 32-bit registry view is opened explicitly, so the same HotFix path is searched
            // whatever the bitness of the host process.
            using (RegistryKey root = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
            using (RegistryKey deploymentCodeRoot = root.OpenSubKey(deploymentCodeKey, !whatIf))
            {
                // If the HotFix key is absent there is nothing to clean up, and this is not
                // treated as an error.
                if (deploymentCodeRoot == null)
                {
                    OnVerbose("No HotFix sub-key found");
                    return; //Nothing to clean up!
                }

                foreach (string mspPatchCodeKeyName in deploymentCodeRoot.GetSubKeyNames())
                {
                    //For whatIf support, the RegistryKey.DeleteSubKey method does not recalculate the result of RegistryKey.GetSubKeyNames with a false writable parameter, since this specific search occurs for Debug and Verbose messages
                    bool parentKeyExistsInWhatIfContext;
                    // When WhatIf is set the key is opened read-only, so no deletion can happen on
                    // this path.
                    using (RegistryKey mspPatchCodeKey = deploymentCodeRoot.OpenSubKey(mspPatchCodeKeyName, !whatIf))
                    {
                        bool foundExistenceProblem = false;
                        List<string> subkeyNamesForWhatIf = new List<string>(mspPatchCodeKey.GetSubKeyNames());
                        foreach (string productCodeKeyName in mspPatchCodeKey.GetSubKeyNames())
                        {
                            bool subkeyExistenceProblem = false;
                            //The key is only considered orphaned if its name is a GUID matching the Product GUID and it has a patch code value
                            if (Guid.TryParse(productCodeKeyName, out Guid productCodeKeyGuid) && productCodeKeyGuid == ProductCode)
                            {
                                using (RegistryKey productCodeKey = mspPatchCodeKey.OpenSubKey(productCodeKeyName))
                                {
                                    // A missing or unparsable PatchGUID value leaves the key
                                    // alone; only a key naming a patch that Windows Installer no
                                    // longer reports can be marked orphaned.
                                    if (Guid.TryParse(productCodeKey.GetValue("PatchGUID", "").ToString(), out Guid patchGuid))
                                    {
                                        PatchInstallation patch = WindowsInstallerHelper.GetInstalledPatch(productCodeKeyGuid, patchGuid);
                                        //If we don't find the patch, it is not installed and should be removed
                                        if (patch == null || (patch.IsInstalled == false && patch.IsSuperseded == false && patch.IsObsoleted == false))
                                        {
                                            subkeyExistenceProblem = true;
                                        }
                                    }
                                }
                            }

                            //We shouldn't remove any registry keys if none of the sub-keys are marked for removal
                            if (subkeyExistenceProblem)
                            {
                                foundExistenceProblem = true;
                                OnVerbose("Deleting orphaned registry key " + productCodeKeyName + " from " + mspPatchCodeKey.Name);

                                if (whatIf)
                                {
                                    //Simulate removal for subsequent use of the current subkey search, which WhatIf would otherwise show the full set of
                                    subkeyNamesForWhatIf.Remove(productCodeKeyName);
                                }
                                else
                                {
                                    try
                                    {
                                        // The false argument means a key that has already vanished
                                        // does not throw. Any other failure is reported as a
                                        // warning so that cleanup goes on with the next key.
                                        mspPatchCodeKey.DeleteSubKeyTree(productCodeKeyName, false);
                                    }
                                    catch (Exception exc)
                                    {
                                        OnWarning("An error occurred when deleting orphaned registry key " + productCodeKeyName + " from " + mspPatchCodeKey.Name);
                                        OnDebug(exc);
                                    }
                                }
                            }
                        }

                        // The parent patch-code key is deleted only when at least one product-code
                        // subkey was orphaned here and no subkeys remain afterwards. Under WhatIf
                        // the key was opened read-only and nothing was deleted, so the simulated
                        // name list stands in for a fresh GetSubKeyNames call.
                        parentKeyExistsInWhatIfContext = foundExistenceProblem && (whatIf ? subkeyNamesForWhatIf.Count == 0 : mspPatchCodeKey.GetSubKeyNames().Length == 0);
                    }

                    if (parentKeyExistsInWhatIfContext)
                    {
                        OnVerbose("Deleting orphaned registry key " + mspPatchCodeKeyName + " from " + deploymentCodeRoot.Name);
                        if (!whatIf)
                        {
                            try
                            {
                                deploymentCodeRoot.DeleteSubKeyTree(mspPatchCodeKeyName, false);
                            }
                            catch (Exception exc)
                            {
                                OnWarning("An error occurred when deleting orphaned registry key " + mspPatchCodeKeyName + " from " + deploymentCodeRoot.Name);
                                OnDebug(exc);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the INSTALLMSPCP and related properties to communicate that the MSP will deploy a more recent MSI with data loss.
        /// Whether the MSI actually gets installed or not can be overriden with the INSTALLMSIDEPLOYMENT property.  However,
        /// the MSP has no responsibility to deploy the proper MSI version if installation data is not present on the machine already.
        /// The replacement install data is separately specified.
        /// </summary>
        private void SetInstallMspProperty()
        {
            // The EquivalentInstallMSPVersion value is split into four properties, one for each
            // version field. Note that Build and Revision must be set in the Version, or these
            // would be -1.
            Properties["INSTALLMSPCP"] = "1";
            Properties["IMSPFV1"] = EquivalentInstallMSPVersion.Major.ToString();
            Properties["IMSPFV2"] = EquivalentInstallMSPVersion.Minor.ToString();
            Properties["IMSPFV3"] = EquivalentInstallMSPVersion.Build.ToString();
            Properties["IMSPFV4"] = EquivalentInstallMSPVersion.Revision.ToString();
        }

        /// <summary>
        /// If the user changes the path, under the assumption they didn't set the product and patch codes themselves
        /// </summary>
        private void ClientPackPackage_PathChanged(object sender, EventArgs e)
        {
            ExtractProductAndPatchCodes();
            ResetPackageVersionCache();
        }

        /// <summary>
        /// Extracts the product and patch code from the existing patch file.
        /// </summary>
        private void ExtractProductAndPatchCodes()
        {
            // A missing or nonexistent path leaves any codes the user set unchanged.
            if (string.IsNullOrWhiteSpace(PackageFile?.Path) || !File.Exists(PackageFile.Path))
                return;

            ProductCode = null;
            PackageCode = null;

            try
            {
                using (PatchPackage pkg = new PatchPackage(PackageFile.Path))
                {
                    // Only the first target product code is used, and a value that does not parse
                    // leaves the code null.
                    if (Guid.TryParse(pkg.GetTargetProductCodes()[0], out Guid ret))
                    {
                        ProductCode = ret;
                    }

                    if (Guid.TryParse(pkg.PatchCode, out ret))
                    {
                        PackageCode = ret;
                    }
                }
            }
            catch (Exception exc)
            {
                //Suppress any error here - it should come up again later.
                OnWarning("An error occurred when extracting the product and patch codes from " + PackageFile.Path + ".");
                OnDebug(exc);
            }
        }

        /// <summary>
        /// When the product code is changed, also change the version cache
        /// </summary>
        private void ClientPackPackage_ProductCodeChanged(object sender, EventArgs e)
        {
            ResetPackageVersionCache();

            //If the base package was privately created, and the product code changed, then update the product code to match the new installed version
            if (BasePackage != null)
            {
                if (BasePackage.ProductCode != ProductCode)
                {
                    // Only the backing field is cleared, so the next BasePackage read builds a
                    // fresh base package for the new product code. Note that a base package set by
                    // the caller is discarded here as well.
                    _basePackage = null;
                }
            }
        }

        /// <summary>
        /// When the package code is changed, also change the version cache
        /// </summary>
        private void ClientPackPackage_PackageCodeChanged(object sender, EventArgs e)
        {
            ResetPackageVersionCache();
        }
    }
}
