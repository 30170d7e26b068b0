/*
 * Makes a versioned interconnect instance the active one behind a version-independent name. Run
 * resolves both instances through registry locators, then does all further work inside one
 * command-proxy subscription. Unless the MCM flag is set, it first ensures and stops the
 * version-independent service. It stops the app pool, points the version-independent locator and
 * configuration at the versioned folder, and carries settings and generated services over from the
 * previously active instance. Finally it creates or repoints the IIS application and enables the
 * pool. IIS changes go through a static lock, and both copy helpers do nothing when no instance
 * was active before.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.ServiceProcess;
using Epic.EnterpriseServices.DeploymentUtilities;
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using static Epic.EnterpriseServices.DeploymentUtilities.InterconnectInstances;
using Microsoft.Deployment.WindowsInstaller;
using Microsoft.Web.Administration;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    /// <summary>Handles primary package promotion for the Interconnect</summary>
    /// <remarks>
    /// There are two main components to this process: 1. Configuring the instance so it can be registered or promoted to
    /// the primary instance and  2. The process of registering, promoting or updating the primary instance.
    /// </remarks>
    public class InstancePackagePromoter : AutomationObservableBase
    {
        /// <summary>
        /// Static, so IIS application and pool changes from every promoter in the process run one
        /// at a time.
        /// </summary>
        private static readonly object s_iisLockObj = new object();
        private readonly string _website;
        /// <summary>
        /// Names the IIS application, the service and the locator entry that end up pointing at the
        /// versioned instance's folder.
        /// </summary>
        private readonly string _versionIndependentInstanceName;
        private readonly string _versionedInstanceName;
        private readonly bool _isConfigKuiperManaged;
        /// <summary>
        /// When true, settings are not copied from the active instance at all, though generated
        /// services still are.
        /// </summary>
        private readonly bool _isChroniclesConfigured;
        private readonly bool _serverIsInMaintenanceMode;
        /// <summary>
        /// When true, the Windows service is neither ensured, stopped nor repointed, and only IIS
        /// and file work is done.
        /// </summary>
        private readonly bool _isMcm;
        private readonly TraceFileDirectoryPermissionMessages _traceFilePermissionMessages;
        private readonly ProcessPriorityClass? _processPriority;

        private readonly InstanceLocatorFactory _instanceLocatorFactory;
        private readonly IFileSystemFileOperations _fileSystemFileOperations;

        /// <summary>Initializes a new instance of the InstancePackagePromoter class.</summary>
        /// <param name="input">The InstancePackageDeployerInput modeling the appDir, roleSpecificDir, backupDir, and installAppDir</param>
        public InstancePackagePromoter(InstancePackagePromoterInput input)
            : this(input, new InstanceLocatorFactory(), new SystemFileSystemOperations().File)
        {
        }

        /// <summary>
        /// Rejects a null input and empty website or instance names; the flags, trace messages and
        /// priority are stored as given. The public constructor supplies the default locator
        /// factory and file operations.
        /// </summary>
        internal InstancePackagePromoter(
            InstancePackagePromoterInput input,
            InstanceLocatorFactory instanceLocatorFactory,
            IFileSystemFileOperations fileSystemFileOperations)
        {
            if (input == null)
                throw new ArgumentNullException(nameof(input));
            if (string.IsNullOrEmpty(input.Website))
                throw new ArgumentNullException(nameof(input.Website));
            if (string.IsNullOrEmpty(input.VersionIndependentInstanceName))
                throw new ArgumentNullException(nameof(input.VersionIndependentInstanceName));
            if (string.IsNullOrEmpty(input.VersionedInstanceName))
                throw new ArgumentNullException(nameof(input.VersionedInstanceName));

            _website = input.Website;
            _versionIndependentInstanceName = input.VersionIndependentInstanceName;
            _versionedInstanceName = input.VersionedInstanceName;
            _isConfigKuiperManaged = input.IsConfigKuiperManaged;
            _isChroniclesConfigured = input.IsChroniclesConfigured;
            _serverIsInMaintenanceMode = input.ServerIsInMaintenanceMode;
            _isMcm = input.IsMcm;

            _traceFilePermissionMessages = input.TraceFilePermissionMessages;
            _processPriority = input.ProcessPriority;

            _instanceLocatorFactory = instanceLocatorFactory ?? throw new ArgumentNullException(nameof(instanceLocatorFactory));
            _fileSystemFileOperations =
                fileSystemFileOperations ?? throw new ArgumentNullException(nameof(fileSystemFileOperations));
        }

        /// <summary>Runs the package promoter</summary>
        public virtual void Run()
        {
            OnDebug($"Locating instance {_versionIndependentInstanceName}");
            string fullVersionedInstanceName =
                InterconnectDeploymentHelper.GetInstanceFullName(_versionedInstanceName);
            string fullVersionIndependentInstanceName =
                InterconnectDeploymentHelper.GetInstanceFullName(_versionIndependentInstanceName);

            Instance instanceToActivate;
            // The instance to activate must resolve to a non-empty root folder, or promotion stops
            // before anything is changed.
            if (!TryGetInstance(fullVersionedInstanceName, out instanceToActivate))
                throw new Exception("Could not find instance " + fullVersionedInstanceName);

            Instance activeInstance;
            // A failed lookup may still have set the out value, so it is reset to null; the copy
            // helpers treat null as having nothing to copy from.
            if (!TryGetInstance(fullVersionIndependentInstanceName, out activeInstance))
                activeInstance = null;

            // Set objects for performing post-install configuration
            var commandProxy = new InterconnectCommandProxy(_processPriority);

            // The app pool name comes from the existing version-independent IIS application; a
            // missing or empty name later means the application must be created.
            using (SubscribeTo(commandProxy))
            {
                // Stop existing services / application pools
                var versionIndependentInterconnectAppPoolHadValue =
                    commandProxy.TryGetAppPoolOfApplication(_website, _versionIndependentInstanceName, out var appPoolName);

                ServiceControllerStatus _;
                if (!_isMcm)
                {
                    // The version-independent service is ensured against the new root folder
                    // before it is stopped.
                    EnsureServiceExists(commandProxy, instanceToActivate.RootFolderPath, fullVersionIndependentInstanceName);
                    commandProxy.TryGetServiceStatusAndStopService(fullVersionIndependentInstanceName, out _);
                }

                if (versionIndependentInterconnectAppPoolHadValue && !string.IsNullOrEmpty(appPoolName))
                {
                    commandProxy.StopAppPool(appPoolName);
                }

                OnVerbose("Updating version independent registry key to " + _versionIndependentInstanceName);

                // The locator entry for the version-independent name is pointed at the versioned
                // folder before the configuration activator runs.
                InstanceLocator locator = _instanceLocatorFactory.Create(_versionIndependentInstanceName);
                using (SubscribeTo(locator))
                {
                    locator.Update(instanceToActivate.RootFolderPath);
                }

                // Takes the last path segment as the folder name, for example C:\A\Instances\Inst1
                // gives Inst1.
                string instanceRootFolder = instanceToActivate.RootFolderPath.Split('\\').Last();
                var installer = new InstanceConfigActivator(_versionIndependentInstanceName, instanceRootFolder, instanceToActivate.RootFolderPath);
                using (SubscribeTo(installer))
                {
                    installer.Run();
                }

                // Instances flagged as Chronicles-configured skip the settings copy entirely.
                if (!_isChroniclesConfigured)
                    CopyOverSettings(commandProxy, instanceToActivate, activeInstance);

                // Cleanup old Web Service files so that we don't end up with an outdated version still
                // hanging around when someone actually does try to use the Web Services
                OnVerbose("Clean up old service assemblies");
                commandProxy.DeleteOldServicesAssemblies(instanceToActivate.RootFolderPath);

                OnVerbose("Updating permissions");
                commandProxy.UpdateInterconnectPermissions(fullVersionIndependentInstanceName, instanceToActivate.RootFolderPath, _traceFilePermissionMessages, false);

                lock (s_iisLockObj)
                {
                    // With no pool name, the application is created disabled and the pool name is
                    // set to the full version-independent name for the final enable step.
                    // Otherwise the existing application is repointed at the new folder and its
                    // recycle time is adjusted only if it still uses defaults.
                    if (string.IsNullOrEmpty(appPoolName))
                    {
                        OnVerbose(
                            "Application " + _versionIndependentInstanceName +
                            " not found. Creating now.");
                        commandProxy.CreateDisabledInterconnectIisApplication(
                            instanceToActivate.RootFolderPath,
                            _website,
                            _versionIndependentInstanceName,
                            fullVersionIndependentInstanceName);
                        appPoolName = fullVersionIndependentInstanceName;
                    }
                    else
                    {
                        commandProxy.UpdateAppPoolRecycleTimeToOffHoursIfCurrentlyUsingDefaults(appPoolName);
                        commandProxy.ChangeApplicationPhysicalPath(_website, _versionIndependentInstanceName, instanceToActivate.RootFolderPath);
                    }
                    // Runs in both branches, while the lock is still held.
                    commandProxy.ValidateAppConcurrentRequestLimit(_website, _versionIndependentInstanceName);
                }

                OnVerbose("Updating RoleSpecificConfig");
                commandProxy.UpdateInterconnectRoleSpecificConfig(instanceToActivate.RootFolderPath);
                
                // Generated services are copied after the role-specific config update, whatever
                // the Chronicles flag says.
                CopyGeneratedServices(commandProxy, instanceToActivate, activeInstance);

                if (!_isMcm)
                {
                    // Uses the maintenance-mode flag and is skipped for MCM, like the earlier
                    // service steps.
                    commandProxy.UpdateServicePath(fullVersionIndependentInstanceName, instanceToActivate.RootFolderPath, _serverIsInMaintenanceMode);
                }

                // Enabling is the last step, so an exception anywhere above means this method
                // never enables the pool.
                lock (s_iisLockObj)
                {
                    commandProxy.EnableApplicationPool(appPoolName);
                }
            }
        }

        /// <summary>
        /// Called only when the MCM flag is false; it creates the service for the given folder when
        /// needed and applies the permissions.
        /// </summary>
        private void EnsureServiceExists(
            InterconnectCommandProxy commandProxy,
            string installFolder,
            string fullVersionIndependentInstanceName)
        {
            OnDebug("Creating version independent service if there isn't any");
            commandProxy.CreateVersionIndependentInterconnectService(installFolder, fullVersionIndependentInstanceName);
            commandProxy.UpdateInterconnectPermissions(fullVersionIndependentInstanceName, installFolder, _traceFilePermissionMessages, false);
        }

        private void CopyOverSettings(
            InterconnectCommandProxy commandProxy,
            Instance instanceToActivate,
            Instance activeInstance)
        {
            // With no previously active instance there is nothing to copy.
            if (activeInstance == null)
                return;

            // Downgrades only warn: an active 10.3 with a new 10.2 copies nothing.
            if (activeInstance.Version > instanceToActivate.Version)
            {
                OnWarning("Configuration cannot be copied from instance higher version to lower version.");
            }
            else if (_isConfigKuiperManaged == false)
            {
                // With the flag false, the full configuration set and the custom images are copied
                // from the active instance.
                OnDebug("Copying custom configuration from registered package '" + _versionIndependentInstanceName + "' to instance '" + _versionedInstanceName + "'.");
                commandProxy.CopyInterconnectDirectory(activeInstance.RootFolderPath, instanceToActivate.RootFolderPath, DirectoryCopyOptions.ConfigurationDeployment);

                var instanceCustomImageCopier = new InstanceCustomImageCopier(activeInstance, instanceToActivate);
                using (SubscribeTo(instanceCustomImageCopier))
                {
                    instanceCustomImageCopier.Run();
                }
            }
            else
            {
                // DICOM configurations are restored as snapshots, so they are not naturally copied over.
                // If any DICOM configurations exists in the primary, copy them to the new instance.
                const string appDataConfigPath = @"Web\App_Data\Config";
                // With the flag true, only the two DICOM configurations are copied, each from
                // Web\App_Data\Config in the active folder to the same place in the new one.
                string activeInstanceConfigFolder = FileSystemOperations.CombinePath(
                    activeInstance.RootFolderPath,
                    appDataConfigPath);
                string instanceToActiveConfigFolder = FileSystemOperations.CombinePath(
                    instanceToActivate.RootFolderPath,
                    appDataConfigPath);
                CopyDicomConfiguration(
                    "DICOMwebGateway.config",
                    "DICOMwebGatewayUnique.config",
                    activeInstanceConfigFolder,
                    instanceToActiveConfigFolder);
                CopyDicomConfiguration(
                    "DICOMCCPWebGateway.config",
                    "DICOMCCPWebGatewayUnique.config",
                    activeInstanceConfigFolder,
                    instanceToActiveConfigFolder);
            }
        }

        /// <summary>
        /// Copies at most one file, keeping its source name: the unique variant when it exists in
        /// the active instance, otherwise the plain file, and nothing if neither exists. Existence
        /// is checked through System.IO, while the copy goes through the injected file operations.
        /// </summary>
        private void CopyDicomConfiguration(string dicomFileName, string dicomUniqueFileName, string activeInstanceConfigFolder, string instanceToActiveConfigFolder)
        {
            string sourceFile;
            string sourceFilePath;
            string destFilePath;

            // There are different config files based on if the config has been disabled or not.
            // Use the primary instance's config to determine which data source should be copied to the new instance.
            sourceFile = dicomUniqueFileName;
            sourceFilePath = FileSystemOperations.CombinePath(activeInstanceConfigFolder, sourceFile);
            if (System.IO.File.Exists(sourceFilePath))
            {
                destFilePath = FileSystemOperations.CombinePath(instanceToActiveConfigFolder, sourceFile);
            }
            else
            {
                sourceFile = dicomFileName;
                sourceFilePath = FileSystemOperations.CombinePath(activeInstanceConfigFolder, sourceFile);
                if (!System.IO.File.Exists(sourceFilePath))
                {
                    return;
                }
                destFilePath = FileSystemOperations.CombinePath(instanceToActiveConfigFolder, sourceFile);
            }
            _fileSystemFileOperations.CopyFile(sourceFilePath, destFilePath);
        }

        /// <summary>
        /// Returns false both when the locator finds nothing and when it finds an instance with an
        /// empty root folder; in that second case the out value still holds the found instance.
        /// </summary>
        private bool TryGetInstance(string fullInstanceName, out Instance activeInstance)
        {
            var locator = _instanceLocatorFactory.Create(fullInstanceName);

            using (SubscribeTo(locator))
            {
                if (!locator.TryGetInstance(out activeInstance) || string.IsNullOrEmpty(activeInstance.RootFolderPath))
                    return false;
                return true;
            }
        }

        private void CopyGeneratedServices(
            InterconnectCommandProxy commandProxy,
            Instance instanceToActivate,
            Instance activeInstance)
        {
            if (activeInstance == null)
                return;

            if (activeInstance.Version > instanceToActivate.Version)
            {
                OnWarning("Generated services will not be copied from instance higher version to lower version.");
                return;
            }
            // Going from 10.2 to 10.5 copies and 10.5 to 11.0 does not, while 11.0 to 10.5 was
            // already stopped by the downgrade check.
            if (activeInstance.Version.Major != instanceToActivate.Version.Major)
            {
                OnVerbose("Generated services will not be copied if the instances are on different major versions.");
                return;
            }

            OnVerbose("Copying generated services from registered package '" + _versionIndependentInstanceName + "' to instance '" + _versionedInstanceName + "'.");
            commandProxy.CopyInterconnectDirectory(activeInstance.RootFolderPath, instanceToActivate.RootFolderPath, DirectoryCopyOptions.GeneratedServicesCopy);
        }
    }
}
