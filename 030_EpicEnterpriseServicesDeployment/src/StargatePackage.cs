/*
 * Installs, checks and removes a component delivered in an MSI across a fixed set of named
 * instances. The package file is first extracted into a staging directory, which counts as current
 * only when it holds a copy of the same MSI with matching version and product code. A version
 * checker executable is run from staging and from each instance, and any instance whose reported
 * version differs gets its code folder replaced from staging. Uninstall deletes each instance's
 * code folder and then clears staging. Instance folders are located through an injected locator
 * factory, and file checks, version queries and extraction go through a shared actions object.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using System.Threading;
using Epic.EnterpriseServices.Deployment.InstanceHelpers;
using Epic.EnterpriseServices.DeploymentUtilities;
using Epic.Release.Deployment;
using Epic.Release.Deployment.WindowsInstaller;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Versioning;
using Epic.Release.Deployment.WindowsInstaller.Linq;
using static Epic.EnterpriseServices.DeploymentUtilities.InterconnectInstances;
using Microsoft.Deployment.WindowsInstaller;
using Microsoft.Deployment.WindowsInstaller.Package;

namespace Epic.EnterpriseServices.Deployment
{
    /// <summary>
    /// A package for the component covering several instances at once. GetStatus, InstallInternal
    /// and UninstallInternal all find every configured instance first, and each stops if any
    /// instance is missing.
    /// </summary>
    internal class StargatePackage : InstallablePackageBase
    {
        /// <summary>
        /// Holds a located instance's name, used in messages, and its root folder, which every
        /// per-instance path is built from.
        /// </summary>
        internal class Instance
        {
            /// <summary>
            /// Copies only the name and root folder from the located instance, so nothing else from
            /// it is kept.
            /// </summary>
            public Instance(InterconnectInstances.Instance instance)
                : this(instance.Name, instance.RootFolderPath)
            { }

            public Instance(string name, string rootFolderPath)
            {
                Name = name;
                RootFolderPath = rootFolderPath;
            }

            public string Name { get; }

            public string RootFolderPath { get; }
        }

        /// <summary>
        /// The folder under each instance root that holds the component. IsInstanceUpToDate,
        /// UpdateInstance and UninstallStargateFromInstance all combine it with the root, so they
        /// check, replace and delete the same folder.
        /// </summary>
        private static readonly string RelativePathToInstanceStargateCode =
            FileSystemOperations.CombinePath("Web", "App_Data", "Stargate");

        /// <summary>
        /// The number of passes DeleteStargateWithLocks makes. The wait between passes happens only
        /// before a retry, so 3 attempts give at most 2 sleeps.
        /// </summary>
        private const int _numberOfAttemptsToClearInstanceDirectory = 3;

        /// <summary>
        /// Milliseconds passed to Thread.Sleep between delete attempts. With 3 attempts, a folder
        /// that stays locked costs about 2 seconds of waiting before the error.
        /// </summary>
        private const int _timeBetweenDirectoryClearAttempts = 1000;

        /// <summary>
        /// Handles file and directory checks, extraction and version checker runs. Calls that run
        /// external work are wrapped in a SubscribeTo scope that ends as soon as the call returns.
        /// </summary>
        private readonly StargateSharedActions _sharedActions;

        /// <summary>
        /// Computed on first read of HasInstallData and cached after that. A package file that
        /// appears or disappears later does not change the answer.
        /// </summary>
        private readonly Lazy<bool> _hasInstallData;

        private readonly InstanceLocatorFactory _instanceLocatorFactory;

        /// <summary>
        /// Supplies a new InstanceLocatorFactory. All validation happens in the constructor it
        /// chains to.
        /// </summary>
        public StargatePackage(IReadOnlyCollection<string> instances, IPackageFileInfo msiPackage, string stagingPath,
                               StargateSharedActions sharedActions)
            : this(instances, msiPackage, stagingPath, sharedActions, new InstanceLocatorFactory())
        { }

        /// <summary>
        /// Validation runs in this order: instance names, package file, staging path, shared
        /// actions, then locator factory. The first failure throws. Individual instance names are
        /// not checked here; a blank name only makes HasInstallData false.
        /// </summary>
        public StargatePackage(IReadOnlyCollection<string> instances, IPackageFileInfo msiPackage, string stagingPath,
                               StargateSharedActions sharedActions, InstanceLocatorFactory instanceLocatorFactory)
        {
            if (instances == null)
            {
                throw new ArgumentNullException("instances");
            }

            if (instances.Count == 0)
            {
                throw new ArgumentException("instances should contain values", "instances");
            }

            Instances = instances;

            if (msiPackage == null)
            {
                throw new ArgumentNullException("msiPackage");
            }

            if (string.IsNullOrWhiteSpace(msiPackage.Path))
            {
                throw new ArgumentException("msiPackage path should not be empty", "msiPackage");
            }

            MsiPackage = msiPackage;

            if (stagingPath == null)
            {
                throw new ArgumentNullException("stagingPath");
            }

            // Null was rejected above, so this catches empty and whitespace-only paths.
            if (string.IsNullOrWhiteSpace(stagingPath))
            {
                throw new ArgumentException("stagingPath should not be empty", "stagingPath");
            }

            StagingPath = stagingPath;

            _sharedActions = sharedActions ?? throw new ArgumentNullException("sharedActions");

            // Passed as a method group, so the MSI existence check does not run during
            // construction.
            _hasInstallData = new Lazy<bool>(DetermineIfHasInstallData);

            _instanceLocatorFactory = instanceLocatorFactory ?? throw new ArgumentNullException("InstanceLocator");
        }

        public IReadOnlyCollection<string> Instances { get; }

        public IPackageFileInfo MsiPackage { get; }

        public string StagingPath { get; }

        public sealed override bool HasInstallData => _hasInstallData.Value;

        /// <summary>
        /// Reuses the install check, so a missing package file or a blank instance name also means
        /// no uninstall data.
        /// </summary>
        public sealed override bool HasUninstallData => HasInstallData;

        /// <summary>
        /// Returns false if the MSI path is blank, the file does not exist, or the staging path is
        /// blank. Otherwise it returns true only if every instance name is non-blank; for example,
        /// names {"A", " "} give false.
        /// </summary>
        private bool DetermineIfHasInstallData()
        {
            if (string.IsNullOrWhiteSpace(MsiPackage.Path) || !_sharedActions.DoesFileExist(MsiPackage.Path) ||
                string.IsNullOrWhiteSpace(StagingPath))
            {
                return false;
            }

            return Instances.All(instance => !string.IsNullOrWhiteSpace(instance));
        }

        /// <summary>
        /// Checks run in a fixed order, each ending early. Staging not current gives Absent. Any
        /// instance not found gives NotApplicable. No staging version checker gives Absent. Any
        /// instance whose version differs from staging gives Absent. Otherwise the result is
        /// Installed. Any exception is reported and turned into Unknown, so callers never see it
        /// thrown.
        /// </summary>
        protected sealed override InstallationStatus GetStatus()
        {
            try
            {
                using (var activity = GenerateProgressActivity("Getting Stargate status", "Determining next steps"))
                {
                    activity.SendProgressRecord("Checking if staging location is up to date");

                    if (!IsStagingLocationUpToDate(true))
                    {
                        OnVerbose("Staging location does not appear to be up to date");

                        return InstallationStatus.Absent;
                    }

                    OnVerbose("Staging location is up to date");

                    activity.SendProgressRecord("Finding Interconnect instances");

                    // Null means at least one name was not found. An empty list cannot occur,
                    // because the constructor requires at least one name.
                    var instances = GetStargateInstances(true);

                    if (instances == null)
                    {
                        OnVerbose("Did not find all specified Interconnect instances");

                        return InstallationStatus.NotApplicable;
                    }

                    OnVerbose("Found all specified Interconnect instances");

                    activity.SendProgressRecord("Checking code versions between staging and Interconnect instances");

                    // InstallInternal builds this path itself from StagingPath, "Extract" and
                    // RelativePathFromExtractToStargateCode. Both must resolve to the same
                    // executable, or status and install would disagree.
                    var stagingStargateVersionChecker = _sharedActions.GetExtractedStargateVersionCheckerPath(StagingPath);

                    if (!_sharedActions.DoesFileExist(stagingStargateVersionChecker))
                    {
                        OnVerbose(string.Format("Could not find staging version checker at '{0}'",
                                                stagingStargateVersionChecker));

                        return InstallationStatus.Absent;
                    }

                    OnDebug(string.Format("Found staging version checker at '{0}'", stagingStargateVersionChecker));

                    string stagingStargateVersion;

                    using (SubscribeTo(_sharedActions))
                    {
                        stagingStargateVersion = _sharedActions.GetStargateVersion(stagingStargateVersionChecker);
                    }

                    OnDebug(string.Format("Staging Stargate code version: {0}", stagingStargateVersion));

                    // Stops at the first out-of-date instance, so later instances are neither
                    // checked nor logged.
                    foreach (var stargateInstance in instances)
                    {
                        if (!IsInstanceUpToDate(stargateInstance, stagingStargateVersion, true))
                        {
                            return InstallationStatus.Absent;
                        }
                    }

                    OnVerbose("Stargate is installed");

                    return InstallationStatus.Installed;
                }
            }
            catch (Exception ex)
            {
                OnError(Knowledgebase.GetStargateGetStatusError(ex, this));

                OnDebug(ex);

                return InstallationStatus.Unknown;
            }
        }

        /// <summary>
        /// Applies five checks in order: the staging directory exists, its Extract subdirectory
        /// exists, a copy of the MSI with the same file name sits in the staging root, both MSIs
        /// report the same version, and both have the same product code. The first failing check
        /// returns false. Install passes false for showMessages, so these checks run silently
        /// there.
        /// </summary>
        private bool IsStagingLocationUpToDate(bool showMessages)
        {
            if (!_sharedActions.DoesDirectoryExist(StagingPath))
            {
                if (showMessages)
                {
                    OnVerbose(string.Format("Staging path '{0}' not found", StagingPath));
                }

                return false;
            }

            if (showMessages)
            {
                OnDebug(string.Format("Staging path '{0}' found", StagingPath));
            }

            var stagingExtractPath = FileSystemOperations.CombinePath(StagingPath, "Extract");

            if (!_sharedActions.DoesDirectoryExist(stagingExtractPath))
            {
                if (showMessages)
                {
                    OnVerbose(string.Format("Staging extraction directory '{0}' not found", stagingExtractPath));
                }

                return false;
            }

            if (showMessages)
            {
                OnDebug(string.Format("Staging extraction directory '{0}' found", stagingExtractPath));
            }

            // FileInfo is used only to take the file name. For example, a package at
            // C:\pkg\client.msi is looked for as <StagingPath>\client.msi.
            var packageFileInfo        = new FileInfo(MsiPackage.Path);
            var stagingMsiPath         = FileSystemOperations.CombinePath(StagingPath, packageFileInfo.Name);

            if (!_sharedActions.DoesFileExist(stagingMsiPath))
            {
                if (showMessages)
                {
                    OnVerbose(string.Format("Staging MSI '{0}' not found", stagingMsiPath));
                }

                return false;
            }

            if (showMessages)
            {
                OnDebug(string.Format("Staging MSI '{0}' found", stagingMsiPath));
            }

            // Both MSIs are opened and read, so the check costs two database opens before the
            // product code reads.
            var stagingMsiVersion = GetMsiVersion(stagingMsiPath);
            var installMsiVersion = GetMsiVersion(MsiPackage.Path);

            if (stagingMsiVersion != installMsiVersion)
            {
                if (showMessages)
                {
                    OnVerbose(string.Format("Staging MSI version '{0}' was not equal to the installer MSI version '{1}'",
                                            stagingMsiVersion, installMsiVersion));
                }

                return false;
            }

            if (showMessages)
            {
                OnDebug(string.Format("Staging MSI version '{0}' equals installer MSI version '{1}'",
                                      stagingMsiVersion, installMsiVersion));
            }

            var stagingMsiProductCode  = GetMsiProductCode(stagingMsiPath);
            var installMsiProductCode  = GetMsiProductCode(MsiPackage.Path);

            // A product code that cannot be read on either side counts as a mismatch. Two
            // unreadable codes are not treated as equal.
            if (!stagingMsiProductCode.HasValue || !installMsiProductCode.HasValue ||
                stagingMsiProductCode.Value != installMsiProductCode.Value)
            {
                if (showMessages)
                {
                    if (!stagingMsiProductCode.HasValue)
                    {
                        OnVerbose("Could not determine staging MSI Product Code.");
                    }

                    if (!installMsiProductCode.HasValue)
                    {
                        OnVerbose("Could not determine install MSI Product Code.");
                    }

                    // The two codes are logged only when both were read, because that is the only
                    // case where they can be compared.
                    if (stagingMsiProductCode.HasValue && installMsiProductCode.HasValue)
                    {
                        OnVerbose("Staging MSI Product Code is not equal to the install MSI Product Code");

                        OnDebug(string.Format("Staging MSI Product Code: '{0}'\nInstall MSI Product Code: '{1}'",
                                              stagingMsiProductCode.Value, installMsiProductCode.Value));
                    }
                }

                return false;
            }

            if (showMessages)
            {
                OnDebug(string.Format("Staging MSI Product Code: '{0}'\nInstall MSI Product Code: '{1}'",
                                      stagingMsiProductCode.Value, installMsiProductCode.Value));
            }

            return true;
        }

        /// <summary>
        /// Opens the MSI database read-only and reads the package version through
        /// WindowsInstallerHelper. The database is disposed when the using block exits. It is
        /// virtual, so a subclass can return a version without opening a file.
        /// </summary>
        [SuppressMessage(
            "Microsoft.Reliability",
            "CA2000:DisposeObjectsBeforeLosingScope",
            Justification = "Ownership of EpicQDatabase is passed on to WindowsInstallerHelper.")]
        protected virtual PackageVersion GetMsiVersion(string msiPath)
        {
            using (var database = new EpicQDatabase(msiPath, DatabaseOpenMode.ReadOnly))
            {
                return WindowsInstallerHelper.GetPackageVersion(database);
            }
        }

        /// <summary>
        /// Reads the ProductCode property. A value that does not parse as a GUID gives null, which
        /// IsStagingLocationUpToDate treats as not current.
        /// </summary>
        [SuppressMessage(
            "Microsoft.Naming",
            "CA1720:IdentifiersShouldNotContainTypeNames",
            MessageId = "guid",
            Justification = "We're trying to parse a GUID")]
        protected virtual Guid? GetMsiProductCode(string msiPath)
        {
            using (var package = new InstallPackage(msiPath, DatabaseOpenMode.ReadOnly))
            {
                if (Guid.TryParse(package.Property["ProductCode"], out var productCode))
                {
                    return productCode;
                }

                return null;
            }
        }

        /// <summary>
        /// Expands each configured name to its full instance name and asks a fresh locator for it.
        /// This is all or nothing: the first name not found returns null and discards any instances
        /// already found. On success the list follows the order of Instances.
        /// </summary>
        protected virtual List<Instance> GetStargateInstances(bool showMessages)
        {
            var stargateInstances = new List<Instance>();

            foreach (var instanceName in Instances)
            {
                var fullInstanceName  = InterconnectDeploymentHelper.GetInstanceFullName(instanceName);
                var instanceLocator = _instanceLocatorFactory.Create(fullInstanceName);

                InterconnectInstances.Instance interconnectInstance;
                bool found;

                // The subscription covers only the lookup and ends before the result is checked.
                using (SubscribeTo(instanceLocator))
                {
                    found = instanceLocator.TryGetInstance(out interconnectInstance);
                }

                if (!found)
                {
                    if (showMessages)
                    {
                        OnWarning("Did not find Interconnect instance " + fullInstanceName);
                    }

                    return null;
                }

                if (showMessages)
                {
                    OnDebug("Found Interconnect instance " + fullInstanceName);
                }

                stargateInstances.Add(new Instance(interconnectInstance));
            }

            return stargateInstances;
        }

        /// <summary>
        /// Builds &lt;root&gt;\Web\App_Data\Stargate\StargateVersionChecker.exe, runs it through
        /// the shared actions and compares its output with the staging version. A missing checker
        /// returns false, so install treats the instance as out of date and overwrites its folder.
        /// </summary>
        private bool IsInstanceUpToDate(Instance stargateInstance, string stagingStargateVersion, bool showMessages)
        {
            var instanceStargateVersionChecker = FileSystemOperations.CombinePath(
                stargateInstance.RootFolderPath, RelativePathToInstanceStargateCode, "StargateVersionChecker.exe");

            if (!_sharedActions.DoesFileExist(instanceStargateVersionChecker))
            {
                if (showMessages)
                {
                    OnVerbose("Could not find instance version checker at '" + instanceStargateVersionChecker + "'");
                }

                return false;
            }

            if (showMessages)
            {
                OnDebug("Found instance version checker at '" + instanceStargateVersionChecker + "'");
            }

            string stargateVersion;

            using (SubscribeTo(_sharedActions))
            {
                stargateVersion = _sharedActions.GetStargateVersion(instanceStargateVersionChecker);
            }

            if (showMessages)
            {
                OnDebug("Instance " + stargateInstance.Name + " Stargate code version: " + stargateVersion);
            }

            // String equality is ordinal and exact, so for example "1.2" and "1.2.0" count as
            // different versions.
            var stargateIsUpToDate = stargateVersion == stagingStargateVersion;

            if (showMessages)
            {
                if (stargateIsUpToDate)
                {
                    OnDebug("Instance " + stargateInstance.Name +
                            " has the same Stargate version as the staging version");
                }
                else
                {
                    OnVerbose("Instance " + stargateInstance.Name +
                              " has a different Stargate version from the staging version");
                }
            }

            return stargateIsUpToDate;
        }

        /// <summary>
        /// Validates the package file, brings staging up to date, finds all instances, reads the
        /// staging version, then updates each instance whose version differs. A repair rebuilds
        /// staging and updates every instance regardless of version. With whatIf, lookups, checks
        /// and messages still happen, but nothing is extracted or copied.
        /// </summary>
        protected sealed override void InstallInternal(bool whatIf, bool isRepair)
        {
            try
            {
                using (var activity = GenerateProgressActivity(
                    "Installing Stargate", "Determining next steps"))
                {
                    activity.SendProgressRecord("Validating package file");

                    using (SubscribeTo(_sharedActions))
                    {
                        // An invalid package ends the install here, before staging or any instance
                        // is touched.
                        if (!_sharedActions.ValidatePackageFile(MsiPackage, whatIf))
                        {
                            return;
                        }
                    }

                    activity.SendProgressRecord("Getting staging location up to date");

                    // With isRepair set, the short-circuit skips the staging check entirely.
                    if (isRepair || !IsStagingLocationUpToDate(false))
                    {
                        OnDebug("Updating staging location");

                        // Under whatIf, CreateStagingStargate is not called and the flow continues
                        // as if it had succeeded.
                        if (!whatIf && !CreateStagingStargate())
                        {
                            OnError(Knowledgebase.GetStargateCreateStagingDirectoryError(this));

                            return;
                        }

                        OnVerbose("Updated staging location");
                    }

                    activity.SendProgressRecord("Finding Interconnect instances");

                    var instances = GetStargateInstances(false);

                    if (instances == null)
                    {
                        OnError(Knowledgebase.GetStargateNotAllInstancesFoundError(this));

                        return;
                    }

                    activity.SendProgressRecord("Determining staging Stargate version");

                    // This folder is both where the version checker is looked for and the source
                    // that UpdateInstance copies into each instance.
                    var stagingStargateCode = FileSystemOperations.CombinePath(
                        StagingPath, "Extract", StargateSharedActions.RelativePathFromExtractToStargateCode);

                    var stagingStargateVersionChecker =
                        FileSystemOperations.CombinePath(stagingStargateCode, "StargateVersionChecker.exe");

                    if (!_sharedActions.DoesFileExist(stagingStargateVersionChecker))
                    {
                        OnError(Knowledgebase.GetStargateCouldNotFindStagingStargateVersionCheckerError(stagingStargateVersionChecker, this));

                        return;
                    }

                    string stargateVersion;

                    using (SubscribeTo(_sharedActions))
                    {
                        stargateVersion = _sharedActions.GetStargateVersion(stagingStargateVersionChecker);
                    }

                    OnDebug("Staging Stargate code version: " + stargateVersion);

                    activity.SendProgressRecord("Getting instances up to date");

                    foreach (var instance in instances)
                    {
                        using (var instanceActivity =
                            GenerateProgressActivity("Getting instance " + instance.Name + " up to date",
                                                     "Determining if instance should be updated", activity))
                        {
                            // As with staging, isRepair skips the version check, so every instance
                            // is updated.
                            if (isRepair || !IsInstanceUpToDate(instance, stargateVersion, false))
                            {
                                instanceActivity.SendProgressRecord("Updating instance");

                                OnDebug("Updating instance " + instance.Name);

                                if (!whatIf)
                                {
                                    UpdateInstance(instance, stagingStargateCode);
                                }

                                OnVerbose("Updated instance " + instance.Name);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)     // Catch exception here to prevent any unhandled issues from killing the msi process
            {
                OnError(Knowledgebase.GetStargateInstallError(ex, this));

                OnDebug(ex);
            }
        }

        /// <summary>
        /// Clears the staging directory, then has the shared actions extract the MSI into it. If
        /// clearing fails, a warning is logged and false is returned without attempting extraction.
        /// Otherwise the extraction result is returned.
        /// </summary>
        protected virtual bool CreateStagingStargate()
        {
            if (!FileSystemOperations.ClearDirectory(StagingPath, true))
            {
                OnWarning(string.Format("Unable to clear and create staging directory '{0}'", StagingPath));

                return false;
            }

            OnDebug(string.Format("Cleared and created staging directory '{0}'", StagingPath));

            using (SubscribeTo(_sharedActions))
            {
                return _sharedActions.CreateStagingStargate(StagingPath, MsiPackage.Path);
            }
        }

        /// <summary>
        /// Deletes the instance's existing code folder, copies the staging code into it, then
        /// copies the package file into an MSI subfolder there. If deletion fails, nothing is
        /// copied; DeleteStargateWithLocks has already reported the error. A failed directory copy
        /// is reported, but the MSI copy is still attempted.
        /// </summary>
        protected virtual void UpdateInstance(Instance stargateInstance, string stagingPath)
        {
            // Clear destination directory
            var destinationPath = FileSystemOperations.CombinePath(
                stargateInstance.RootFolderPath, RelativePathToInstanceStargateCode);

            // A folder that does not exist yet, such as on a first install, skips straight to the
            // copy.
            if (_sharedActions.DoesDirectoryExist(destinationPath))
            {
                if (!DeleteStargateWithLocks(destinationPath))
                {
                    return;
                }
            }

            // Copy staging Stargate code to destination
            OnDebug(string.Format("Copying staging path '{0}' to instance path '{1}'", stagingPath, destinationPath));

            if (!FileSystemOperations.RobustDirectoryCopy(stagingPath, destinationPath, false, out var error, true))
            {
                OnError(Knowledgebase.GetStargateCopyInstanceDirectoryError(destinationPath, error, this));
            }

            // Example: root D:\Inst1 and package C:\pkg\client.msi give
            // D:\Inst1\Web\App_Data\Stargate\MSI\client.msi.
            var msiPath = FileSystemOperations.CombinePath(
                destinationPath, "MSI", Path.GetFileName(MsiPackage.Path));

            OnDebug("Copying package file from " + MsiPackage.Path + " to " + msiPath);

            if (!FileSystemOperations.RobustFileCopy(MsiPackage.Path, msiPath))
            {
                OnError(Knowledgebase.GetStargateCopyInstanceDirectoryError(MsiPackage.Path, "Failed to copy MSI", this));
            }
        }

        /// <summary>
        /// Requires every instance to be found, removes the code folder from each, and clears
        /// staging only if every instance succeeded. Any instance failure leaves staging in place
        /// and ends with a warning. With whatIf, nothing is deleted, so the success flag stays true
        /// and the cleared-staging message is still logged.
        /// </summary>
        protected sealed override void UninstallInternal(bool whatIf)
        {
            try
            {

            using (var activity = GenerateProgressActivity(
                "Uninstalling Stargate", "Determining next steps"))
            {
                activity.SendProgressRecord("Finding Interconnect instances");

                var instances = GetStargateInstances(false);

                if (instances == null)
                {
                    OnError(Knowledgebase.GetStargateNotAllInstancesFoundError(this));

                    return;
                }

                var overallSuccessState = true;

                activity.SendProgressRecord("Uninstalling at each instance");

                foreach (var instance in instances)
                {
                    using (GenerateProgressActivity(
                        "Uninstalling at instance " + instance.Name, "", activity))
                    {
                        if (!whatIf)
                        {
                            // The call comes first in the && so that it runs for every instance
                            // even after an earlier failure. With the operands swapped,
                            // short-circuiting would skip the remaining instances.
                            overallSuccessState = UninstallStargateFromInstance(instance) && overallSuccessState;
                        }
                    }
                }

                if (!overallSuccessState)
                {
                    OnWarning("Not all Stargate instance locations were successfully uninstalled");

                    return;
                }

                OnDebug("All Stargate instance locations successfully uninstalled");

                activity.SendProgressRecord("Clearing staging location");

                // Under whatIf this takes the else branch, so "Cleared" is logged even though
                // nothing was removed.
                if (!whatIf && !ClearStagingDirectory())
                {
                    OnError(Knowledgebase.GetStargateClearStagingDirectoryError(StagingPath, this));
                }
                else
                {
                    OnVerbose("Cleared the staging directory");
                }
            }

            }
            catch (Exception ex)     // Catch exception here to prevent any unhandled issues from killing the msi process
            {
                OnError(Knowledgebase.GetStargateUninstallError(ex, this));

                OnDebug(ex);
            }
        }

        /// <summary>
        /// An instance whose code folder is already gone counts as successfully uninstalled.
        /// </summary>
        protected virtual bool UninstallStargateFromInstance(Instance stargateInstance)
        {
            var instanceStargateDirectory = FileSystemOperations.CombinePath(
                stargateInstance.RootFolderPath, RelativePathToInstanceStargateCode);

            return !_sharedActions.DoesDirectoryExist(instanceStargateDirectory) ||
                DeleteStargateWithLocks(instanceStargateDirectory);
        }

        /// <summary>
        /// Deletes every file under the directory, retrying up to 3 times. Each attempt first opens
        /// all files with read/write access and FileShare.Delete. A file held by another process
        /// therefore fails at open time, before any deletion in that attempt. Each file is then
        /// deleted while its handle is open, which FileShare.Delete permits, and the handle is
        /// closed right after. Only files are removed; the directory tree itself stays. It returns
        /// true on the first full pass; after the last failed attempt it reports an error and
        /// returns false.
        /// </summary>
        [SuppressMessage(
            "Microsoft.Reliability",
            "CA2000:DisposeObjectsBeforeLosingScope",
            Justification = "FileStreams are disposed on failure to clear directory.")]
        private bool DeleteStargateWithLocks(string instanceDirectory)
        {
            int numAttempts;
            Dictionary<string, FileStream> fileStreams;

            for (numAttempts = 0; numAttempts < _numberOfAttemptsToClearInstanceDirectory; numAttempts++)
            {
                // A fresh dictionary each attempt means the catch block disposes only streams
                // opened in that attempt. Streams already disposed in the delete loop may be
                // disposed again there, which FileStream allows.
                fileStreams = new Dictionary<string, FileStream>();
                try
                {
                    foreach (var filepath in Directory.GetFiles(instanceDirectory, "*", SearchOption.AllDirectories))
                    {
                        fileStreams.Add(filepath, File.Open(filepath, FileMode.Open, FileAccess.ReadWrite,
                                                            FileShare.Delete));
                    }

                    foreach (var fileStream in fileStreams)
                    {
                        File.Delete(fileStream.Key);
                        fileStream.Value.Dispose();
                    }

                    OnDebug("Cleared Stargate instance location '" + instanceDirectory + "'");

                    return true;
                }
                catch (Exception ex)
                {
                    foreach (var fileStream in fileStreams.Values)
                    {
                        fileStream.Dispose();
                    }

                    // Converts to a 1-based count for messages. With 3 attempts, failures 1 and 2
                    // sleep and failure 3 logs the warning.
                    var currentAttempt = numAttempts + 1;

                    OnDebug(string.Format("Attempt {0} failed with message: {1}", currentAttempt, ex.Message));

                    if (currentAttempt == _numberOfAttemptsToClearInstanceDirectory)
                    {
                        OnWarning(string.Format("Unable to clear instance directory '{0}' after {1} attempts: {2}",
                                                instanceDirectory, _numberOfAttemptsToClearInstanceDirectory, ex.Message));

                        OnDebug(ex);
                    }
                    else
                    {
                        Thread.Sleep(_timeBetweenDirectoryClearAttempts);
                    }
                }
            }

            // Reached only when all attempts threw, so the warning above is followed by this
            // error.
            OnError(Knowledgebase.GetStargateClearInstanceDirectoryError(instanceDirectory, this));

            return false;
        }

        /// <summary>
        /// Used by uninstall. The flag passed differs from the true used when staging is rebuilt in
        /// CreateStagingStargate.
        /// </summary>
        protected virtual bool ClearStagingDirectory() => FileSystemOperations.ClearDirectory(StagingPath, false);

        /// <summary>
        /// Lists the instance names in configured order; for example, instances A and B give
        /// "Stargate Client Package for instances A, B".
        /// </summary>
        protected sealed override string GetStringRepresentation() =>
            "Stargate Client Package for instances " + string.Join(", ", Instances);
    }
}
