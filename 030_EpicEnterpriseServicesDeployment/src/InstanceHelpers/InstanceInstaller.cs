/*
 * Installs the MSI package, finds the staging instance whose product code matches it, then
 * installs, upgrades or migrates an application instance from that staging copy, and finally
 * adjusts the default IIS logging fields. Run drives the whole flow. InstallOrUpgradeInstance
 * chooses among InstallInstance, InstallInstanceWithPreRegisteredPackage and UpgradeInstance. It
 * decides from the version registered on the machine and from whether a versioned instance already
 * exists. Each path copies staging files into an install folder through the command proxy, records
 * the install path, checks the MSI pack version files and refreshes configuration and permissions.
 * It then ends with an InstanceConfigActivator run or an app pool restart. Each helper is wrapped
 * in SubscribeTo only for as long as it is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceProcess;
using Epic.EnterpriseServices.DeploymentUtilities;
using Epic.Release.Administration.Web;
using Epic.Release.Deployment.WindowsInstaller;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Versioning;
using Epic.Release.Xml;
using Microsoft.Web.Administration;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    /// <summary>
    /// Keeps no mutable state of its own: every decision is made from the package, the locators and
    /// the command proxy at the time Run is called.
    /// </summary>
    internal class InstanceInstaller : AutomationObservableBase
    {
        private readonly InterconnectCommandProxy _commandProxy;
        private readonly InterconnectPackage _package;
        private readonly InstanceLocatorFactory _locatorFactory;
        private readonly IFileSystemInfoFactory _fileSystemInfoFactory;
        /// <summary>
        /// When true, activators get the registered versioned instance name as their second
        /// argument; otherwise they get an empty string.
        /// </summary>
        private readonly bool _isRegisteredInKuiper;
        private readonly TraceFileDirectoryPermissionMessages _traceFilePermissionMessages;
        /// <summary>
        /// Supplies the staging instances and the running-process check; the internal constructor
        /// lets a caller pass its own instance.
        /// </summary>
        private readonly SharedHelper _sharedHelper;
        /// <summary>
        /// Always the concrete system implementation; it is used only to limit the built-in users
        /// group to read and execute.
        /// </summary>
        private readonly IFileSystemOperations _fileSystemOperations;

        /// <summary>
        /// Creates a new SharedHelper and passes it to the internal overload, which does all the
        /// validation.
        /// </summary>
        public InstanceInstaller(InterconnectPackage package, InterconnectCommandProxy commandProxy, InstanceLocatorFactory locatorFactory, IFileSystemInfoFactory fileSystemInfoFactory, bool isRegisteredInKuiper, TraceFileDirectoryPermissionMessages traceFilePermissionMessages) : this(package, commandProxy, locatorFactory, fileSystemInfoFactory, isRegisteredInKuiper, traceFilePermissionMessages, new SharedHelper())
        {
        }

        internal InstanceInstaller(InterconnectPackage package, InterconnectCommandProxy commandProxy, InstanceLocatorFactory locatorFactory, IFileSystemInfoFactory fileSystemInfoFactory, bool isRegisteredInKuiper, TraceFileDirectoryPermissionMessages traceFilePermissionMessages, SharedHelper sharedHelper)
        {
            // Null dependencies fail here at construction rather than partway through an install.
            _package = package ?? throw new ArgumentNullException("package");
            _commandProxy = commandProxy ?? throw new ArgumentNullException("commandProxy");
            _locatorFactory = locatorFactory ?? throw new ArgumentNullException("locatorFactory");
            _fileSystemInfoFactory = fileSystemInfoFactory ?? throw new ArgumentNullException("fileSystemInfoFactory");
            _isRegisteredInKuiper = isRegisteredInKuiper;
            _traceFilePermissionMessages = traceFilePermissionMessages;
            _sharedHelper = sharedHelper ?? throw new ArgumentNullException("sharedHelper");
            _fileSystemOperations = new SystemFileSystemOperations();
        }

        public void Run()
        {
            using (SubscribeTo(_commandProxy))
            {
                // The order of these steps matters: the MSI is installed and its version stored
                // before the staging instance with the same product code is looked up.
                OnDebug("Installing MSI");

                // Exceptions from the MSI install or version store are not caught in this method,
                // so they leave Run before any instance or IIS work happens.
                _commandProxy.InstallMsi(_package.MsiPackageFile.Path, _package.InstallerVersion.Version, _package.ApplicationDrive, _package.Website, _package.IsMCM);

                OnDebug("Storing MSI pack version");
                _commandProxy.StoreMsiPackVersion(_package.InstallerVersion.Version);

                OnDebug(string.Format("Validating staging instance is installed to version {0}", _package.InstallerVersion.Version));

                StagingInterconnect stagingInstance;
                // If no staging instance matches the package's product code, instance work is
                // skipped but IIS logging is still updated.
                if (TryGetStagingInstance(out stagingInstance))
                {
                    InstallOrUpgradeInstance(stagingInstance);
                }

                // Runs even after an instance failure, because InstallOrUpgradeInstance catches
                // and reports its own exceptions.
                UpdateIisLogging();
            }
        }

        /// <summary>
        /// Works in three steps. First it migrates an existing version-independent instance when
        /// needed. Next it makes sure the registered version-independent service and app exist.
        /// Last it installs or upgrades the versioned instance. Any exception is reported through
        /// OnError with a knowledge-base message and then logged, never rethrown.
        /// </summary>
        private void InstallOrUpgradeInstance(StagingInterconnect stagingInstance)
        {
            using (GenerateProgressActivity("Installing Interconnect", "Install or upgrade instance " + _package.InstanceName))
            {
                string versionedInstanceName = _package.InstallerVersionInstanceName;
                string versionIndependentInstanceName = _package.InstanceName;

                try
                {
                    // Looks up the instance under the version-independent name; if one exists, it
                    // may need moving before any versioned work starts.
                    var currentInstanceLocator = _locatorFactory.Create(versionIndependentInstanceName);
                    using (SubscribeTo(currentInstanceLocator))
                    {
                        InterconnectInstances.Instance currentInstance;
                        var installed = currentInstanceLocator.TryGetInstance(out currentInstance);

                        if (installed)
                        {
                            // The standard location is the instances folder under the package's
                            // application drive, ending in a backslash so that StartsWith matches
                            // whole folder names.
                            var standardInstallLocation = FileSystemOperations.CombinePath(_package.ApplicationDrive, @"Epic\Instances\");

                            // Checking RootFolderPath (installed instance name) is enough because we are working on the same instance
                            if (currentInstance.RootFolderPath.EndsWith(@"\" + versionIndependentInstanceName, StringComparison.InvariantCultureIgnoreCase) ||
                                !currentInstance.RootFolderPath.StartsWith(standardInstallLocation, StringComparison.InvariantCultureIgnoreCase))
                            {
                                // Reached when the root folder ends in a backslash plus the
                                // version-independent name, or lies outside the standard folder.
                                // For example, with name X, a root ending in \X is migrated even
                                // if it sits under the standard folder.
                                OnDebug($"Instance {_package.InstanceName} is not in standard install location. It will now be migrated");
                                var migration = new InstanceMigrator(currentInstance, _commandProxy, _package.ApplicationDrive, _package.Website, _traceFilePermissionMessages);
                                InterconnectInstances.Instance newInstance;
                                using (SubscribeTo(migration))
                                {
                                    newInstance = migration.Run();
                                }

                                // Both the old name's locator and a locator for the migrated
                                // instance's own name are pointed at the new root, so later
                                // lookups find the moved folder.
                                currentInstanceLocator.Update(newInstance.RootFolderPath);

                                var migratedInstanceLocator = _locatorFactory.Create(newInstance.Name);
                                using (SubscribeTo(migratedInstanceLocator))
                                {
                                    migratedInstanceLocator.Update(newInstance.RootFolderPath);
                                }
                            }
                        }
                    }

                    string registeredDeploymentLocation;
                    // A null result means nothing is registered, and the branch below relies on
                    // that; the out value is the registered deployment folder.
                    var registeredPackageVersion = _commandProxy.GetRegisteredPackageVersion(versionIndependentInstanceName, _package.Website, out registeredDeploymentLocation);
                    // Only a registered deployment at exactly this package's version gets its
                    // version-independent service and IIS app ensured; any other version skips
                    // this.
                    if (!string.IsNullOrEmpty(registeredDeploymentLocation) && registeredPackageVersion == _package.PackageVersion)
                    {
                        // Ensure the service and app have been created properly for the registered version independent pool
                        EnsureServiceAndAppExists(registeredDeploymentLocation, _package.InstanceName, _package.InstanceName.GetInstanceFullName());
                    }

                    // This second lookup uses the versioned name; its result picks between
                    // installing a new folder and upgrading one in place.
                    var versionedInstanceLocator = _locatorFactory.Create(versionedInstanceName);

                    InterconnectInstances.Instance versionedInstance;
                    bool installedInstallerVersionInstanceName;

                    using (SubscribeTo(versionedInstanceLocator))
                    {
                        installedInstallerVersionInstanceName = versionedInstanceLocator.TryGetInstance(out versionedInstance);
                    }

                    // Not installed
                    if (registeredPackageVersion == null)
                    {
                        // The short-circuit keeps versionedInstance from being read when the
                        // lookup failed. Passing string.Empty to UpgradeInstance means no
                        // version-independent pool is stopped, restarted or given permissions.
                        if (!installedInstallerVersionInstanceName || string.IsNullOrEmpty(versionedInstance.RootFolderPath))
                        {
                            OnDebug("Installing instance " + versionedInstanceName);
                            InstallInstance(versionedInstanceName, stagingInstance, registeredPackageVersion, true);
                        }
                        else
                        {
                            OnDebug("Upgrading instance " + versionedInstanceName + " to version " + stagingInstance.DisplayVersion);
                            UpgradeInstance(versionedInstanceName, versionedInstance.RootFolderPath, stagingInstance, string.Empty);
                        }                        
                    }
                    else
                    {
                        OnDebug(string.Format("Found version {0} registered on the machine", registeredPackageVersion));

                        // Registered
                        string registeredVersionedInstanceName = DeploymentConstants.GetVersionedInstanceName(_package.InstanceName, registeredPackageVersion);
                        // For example, registered 1.0 against installer 2.0 with no versioned
                        // instance goes to InstallInstanceWithPreRegisteredPackage, seeded from
                        // the registered copy. Registered 3.0 against installer 2.0, or equal
                        // versions, installs fresh with treatAsCompletelyNewInstall false.
                        if (versionedInstance == null || string.IsNullOrEmpty(versionedInstance.RootFolderPath))
                        {
                            // Staging instance is higher version than registered, so install new instance and copy content from registered instance
                            if (_package.InstallerVersion.Version > registeredPackageVersion)
                            {
                                OnDebug("Installing instance " + versionedInstanceName + " and copying content from " + registeredVersionedInstanceName);
                                InstallInstanceWithPreRegisteredPackage(versionedInstanceName, stagingInstance, registeredVersionedInstanceName, registeredDeploymentLocation);
                            }
                            // Registered instance is higher version than staging, so install new instance
                            else
                            {
                                OnDebug("Registered version is higher, so installing new instance");
                                InstallInstance(versionedInstanceName, stagingInstance, registeredPackageVersion, false);
                            }
                        }
                        // Already exists
                        else
                        {
                            // Passing the version-independent name lets UpgradeInstance stop and
                            // restart that pool and service when they run from this same folder.
                            OnDebug("Upgrading instance " + versionedInstanceName + " to version " + stagingInstance.DisplayVersion);
                            //Even if the versioned instance already exists, we still want to create its app if the version independent one does not
                            UpgradeInstance(versionedInstance.Name, versionedInstance.RootFolderPath, stagingInstance, _package.InstanceName);

                            var registeredVersionedInstanceNameOrEmpty = string.Empty;
                            if (_isRegisteredInKuiper)
                            {
                                registeredVersionedInstanceNameOrEmpty = registeredVersionedInstanceName;
                            }

                            // Runs against the existing versioned root only after its files have
                            // been upgraded.
                            InstanceConfigActivator versionedInstanceActivator = new InstanceConfigActivator(_package.InstanceName, registeredVersionedInstanceNameOrEmpty, versionedInstance.RootFolderPath);
                            using (SubscribeTo(versionedInstanceActivator))
                            {
                                versionedInstanceActivator.Run();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Because the exception is not rethrown, Run goes on to update IIS logging,
                    // and callers learn of the failure only through OnError.
                    OnError(Knowledgebase.GetInterconnectInstallFailure(ex, versionedInstanceName, _package));
                    OnDebug(ex);
                }
            }
        }

        /// <summary>
        /// Installs a versioned instance into a new folder under the application drive.
        /// treatAsCompletelyNewInstall is true only on the never-registered path. That adds an IIS
        /// application name clash check, and the name test receives true only for a new install
        /// that is not MCM.
        /// </summary>
        private void InstallInstance(string versionedInstanceName, StagingInterconnect stagingInterconnect, Version registeredPackageVersion, bool treatAsCompletelyNewInstall)
        {
            string instanceName = _package.InstanceName;
            string instanceFullName = instanceName.GetInstanceFullName();
            using (GenerateProgressActivity("Installing Interconnect", "Installing new instance " + versionedInstanceName))
            {
                if (!_commandProxy.TestInterconnectInstanceName(instanceFullName, treatAsCompletelyNewInstall && !_package.IsMCM))
                {
                    throw new InvalidOperationException("Instance name cannot be installed on the server.");
                }

                InstanceConfigActivator instanceActivator;
                // The folder is derived from the application drive and the versioned name, so it
                // is the same folder that UpdateInstallPath records below.
                string installFolder = InterconnectDeploymentHelper.GetInstallFolder(_package.ApplicationDrive, versionedInstanceName);

                // The activator gets the registered versioned name only when this is not a new
                // install, _isRegisteredInKuiper is set and a registered version is known; every
                // other case passes an empty string.
                if (treatAsCompletelyNewInstall)
                {
                    if (IisFunctions.ApplicationExist(_package.Website, versionedInstanceName))
                    {
                        throw new InvalidOperationException("Instance name cannot be installed on the server. The IIS virtual application name, '" + versionedInstanceName + "', is already in use.");
                    }

                    instanceActivator = new InstanceConfigActivator(instanceName, string.Empty, installFolder);
                }
                else if (_isRegisteredInKuiper && registeredPackageVersion != null)
                {
                    var registeredVersionedInstanceName = DeploymentConstants.GetVersionedInstanceName(instanceName, registeredPackageVersion);
                    instanceActivator = new InstanceConfigActivator(instanceName, registeredVersionedInstanceName, installFolder);
                }
                else
                {
                    instanceActivator = new InstanceConfigActivator(instanceName, string.Empty, installFolder);
                }

                // Permissions on the target folder are adjusted before any staging file is copied
                // into it.
                UpdatePermissionUserGroupToReadExecute(installFolder);

                OnDebug("Copying from '" + stagingInterconnect.Location + "' to '" + installFolder + "'.");
                _commandProxy.CopyInterconnectDirectory(stagingInterconnect.Location, installFolder, DirectoryCopyOptions.InstanceCopy);

                // The path is recorded for the versioned name only after the files are in place.
                _commandProxy.UpdateInstallPath(versionedInstanceName, installFolder);

                _commandProxy.CheckInstanceIsAtMsiPackVersion(installFolder, new Version(stagingInterconnect.DisplayVersion), true);

                // When IsChroniclesConfigured is set, moving old config, checking the registry key
                // and updating config files are all skipped; the network config comparison and
                // permission update still run.
                if (!_package.IsChroniclesConfigured)
                {
                    OnDebug("Migrating old config files.");
                    _commandProxy.MoveInterconnectOldConfigFiles(installFolder);
                }

                _commandProxy.CompareNetConfig(installFolder, _package.Environments, _package.PackageVersion, true, _package.IsChroniclesConfigured);

                if (!_package.IsChroniclesConfigured)
                {
                    _commandProxy.SetOrCheckEmpRegKey(_package.InstanceName, _package.Website, _package.Environments, true);

                    OnDebug("Updating configuration files.");
                    _commandProxy.UpdateInterconnectConfigFiles(instanceFullName, installFolder, true);

                    OnDebug("Updating RoleSpecificConfig.");
                    _commandProxy.UpdateInterconnectRoleSpecificConfig(installFolder);
                }

                OnDebug("Updating Interconnect permissions.");
                // Permissions are granted under the version-independent full name, not the
                // versioned one.
                _commandProxy.UpdateInterconnectPermissions(instanceFullName, installFolder, _traceFilePermissionMessages, true);

                // Do the unconditional configuration of the instance building the service and app pool
                using (SubscribeTo(instanceActivator))
                {
                    // Runs last, so that the service and app pool are built over a folder that is
                    // already copied and configured.
                    instanceActivator.Run();
                }
            }
        }

        /// <summary>
        /// Builds a new versioned folder seeded with the registered deployment's contents, then
        /// lays the staging copy over it with UpgradeDeployment options, so existing files are
        /// present before the new version lands. The name test, config and permissions use the
        /// version-independent full name, while the error message uses the versioned one.
        /// </summary>
        private void InstallInstanceWithPreRegisteredPackage(string versionedInstanceName, StagingInterconnect stagingInterconnect, string registeredPackageInstanceName, string registeredDeploymentLocation)
        {
            using (GenerateProgressActivity("Installing Interconnect", "Upgrading existing instance " + versionedInstanceName))
            {
                string instanceFullName = versionedInstanceName.GetInstanceFullName();
                string newInstanceName = _package.InstanceName;
                string newInstanceFullName = newInstanceName.GetInstanceFullName();
                string registeredPackageFullInstanceName = registeredPackageInstanceName.GetInstanceFullName();
                string installFolder = InterconnectDeploymentHelper.GetInstallFolder(_package.ApplicationDrive, versionedInstanceName);

                if (!_commandProxy.TestInterconnectInstanceName(newInstanceFullName, false))
                {
                    throw new InvalidOperationException("Instance '" + instanceFullName + "' cannot be installed on the server.");
                }

                UpdatePermissionUserGroupToReadExecute(installFolder);

                if (!_package.IsChroniclesConfigured)
                {
                    OnDebug("Copying custom configuration from registered package '" + registeredPackageInstanceName + "' to new instance '" + versionedInstanceName + "'.");
                    // Skipped when IsChroniclesConfigured is set, which leaves only the staging
                    // files in the new folder.
                    _commandProxy.CopyInterconnectDirectory(registeredDeploymentLocation, installFolder, DirectoryCopyOptions.InstanceCopy);
                }

                OnDebug("Copying staging instance from '" + stagingInterconnect.Location + "' to '" + installFolder + "'.");
                // Must follow the registered copy, so that staging files are written on top of the
                // registered contents.
                _commandProxy.CopyInterconnectDirectory(stagingInterconnect.Location, installFolder, DirectoryCopyOptions.UpgradeDeployment);

                _commandProxy.UpdateInstallPath(versionedInstanceName, installFolder);

                OnDebug("Cleaning up extra MsiPackVersion files.");
                _commandProxy.CheckInstanceIsAtMsiPackVersion(installFolder, new Version(stagingInterconnect.DisplayVersion), true);

                if (!_package.IsChroniclesConfigured)
                {
                    OnDebug("Moving interconnect old configuration files in '" + installFolder + "'.");
                    _commandProxy.MoveInterconnectOldConfigFiles(installFolder);
                }

                _commandProxy.CompareNetConfig(installFolder, _package.Environments, _package.PackageVersion, true, _package.IsChroniclesConfigured);

                if (!_package.IsChroniclesConfigured)
                {
                    _commandProxy.SetOrCheckEmpRegKey(_package.InstanceName, _package.Website, _package.Environments, true);

                    OnDebug("Updating config files.");
                    _commandProxy.UpdateInterconnectConfigFiles(newInstanceFullName, installFolder, false);

                    OnDebug("Updating RoleSpecificConfig.");
                    _commandProxy.UpdateInterconnectRoleSpecificConfig(installFolder);
                }

                OnDebug("Updating permissions.");
                _commandProxy.UpdateInterconnectPermissions(newInstanceFullName, installFolder, _traceFilePermissionMessages, true);

                // Assembly validation is skipped for MCM packages, just as service creation is
                // elsewhere.
                if (!_package.IsMCM)
                {
                    OnVerbose("Validating Auto Generated assemblies.");
                    _commandProxy.RunServiceGeneratorValidation(installFolder);
                }

                // The activator sees the registered instance name only when _isRegisteredInKuiper
                // is set; otherwise it gets an empty string.
                var registeredPackageNameIfRegisteredInKuiper = string.Empty;
                if (_isRegisteredInKuiper)
                {
                    registeredPackageNameIfRegisteredInKuiper = registeredPackageInstanceName;
                }

                InstanceConfigActivator instanceActivator = new InstanceConfigActivator(_package.InstanceName, registeredPackageNameIfRegisteredInKuiper, installFolder);
                using (SubscribeTo(instanceActivator))
                {
                    instanceActivator.Run();
                }
            }
        }

        /// <summary>
        /// Upgrades the instance
        /// </summary>
        /// <param name="versionedInstanceName">Versioned instance name of staging instance</param>
        /// <param name="installFolder">Path of the instance the staging instance needs to be installed into</param>
        /// <param name="stagingInterconnect">Staging instance</param>
        /// <param name="versionIndependentInstanceName">Passed only for version independent pool to check whether to cleanup service or not</param>
        private void UpgradeInstance(string versionedInstanceName, string installFolder, StagingInterconnect stagingInterconnect, string versionIndependentInstanceName)
        {
            string versionIndependentInstanceFullName = versionIndependentInstanceName.GetInstanceFullName();

            using (GenerateProgressActivity("Installing Interconnect", string.Format("Upgrading existing instance {0}", versionedInstanceName)))
            {
                OnDebug("Testing instance to be upgraded is a valid instance");
                // Fails before any file is touched if the folder is not recognized as an instance.
                if (!_commandProxy.TestInterconnectPath(installFolder))
                {
                    throw new InvalidOperationException("Not a valid Interconnect instance.");
                }

                OnDebug("Checking for running non-service interconnect processes in " + installFolder + ".");
                using (SubscribeTo(_sharedHelper))
                {
                    // Checks for processes running from the folder before its files are
                    // overwritten.
                    _sharedHelper.CheckForRunningProcesses(installFolder, false);
                }

                // served starts as Stopped, so the service restart below is skipped unless the
                // stop call reports some other prior status.
                bool stopAppPool = false;
                ServiceControllerStatus served = ServiceControllerStatus.Stopped;
                if (!string.IsNullOrEmpty(versionIndependentInstanceName))
                {
                    var instanceLocator = _locatorFactory.Create(versionIndependentInstanceName);

                    InterconnectInstances.Instance currentInstance;
                    bool installed;

                    using (SubscribeTo(instanceLocator))
                    {
                        installed = instanceLocator.TryGetInstance(out currentInstance);
                    }

                    // The pool and service are stopped only when the version-independent instance
                    // lives in this same folder; the comparison ignores case.
                    if (installed && !string.IsNullOrEmpty(currentInstance.RootFolderPath) && currentInstance.RootFolderPath.Equals(installFolder, StringComparison.OrdinalIgnoreCase))
                    {
                        OnDebug("Stopping service and app pool for " + versionIndependentInstanceName);

                        stopAppPool = true;

                        _commandProxy.StopAppPool(versionIndependentInstanceFullName);

                        // MCM packages have no service
                        if (!_package.IsMCM)
                        {
                            // The status this call reports decides whether the service is started
                            // again after the upgrade.
                            _commandProxy.TryGetServiceStatusAndStopService(versionIndependentInstanceFullName, out served);
                        }
                    }
                }

                if (!_package.IsChroniclesConfigured)
                {
                    OnDebug("Moving interconnect old configuration files in " + installFolder + ".");
                    _commandProxy.MoveInterconnectOldConfigFiles(installFolder);

                    OnDebug("Removing read-only attribute from files.");
                    _commandProxy.RemoveInterconnectReadOnlyFileAttribute(installFolder);
                }

                OnDebug("Copying staging instance from '" + stagingInterconnect.Location + "' to '" + installFolder + "'.");
                _commandProxy.CopyInterconnectDirectory(stagingInterconnect.Location, installFolder, DirectoryCopyOptions.UpgradeDeployment);

                _commandProxy.UpdateInstallPath(versionedInstanceName, installFolder);

                OnDebug("Cleaning up extra MsiPackVersion files.");
                _commandProxy.CheckInstanceIsAtMsiPackVersion(installFolder, new Version(stagingInterconnect.DisplayVersion), true);

                // Only a caller that passes a version-independent name gets permissions refreshed;
                // the never-registered upgrade passes string.Empty and skips this.
                if (!string.IsNullOrEmpty(versionIndependentInstanceName))
                {
                    OnDebug("Updating permissions.");
                    _commandProxy.UpdateInterconnectPermissions(versionIndependentInstanceFullName, installFolder, _traceFilePermissionMessages, true);
                }

                _commandProxy.CompareNetConfig(installFolder, _package.Environments, _package.PackageVersion, true, _package.IsChroniclesConfigured);

                if (!_package.IsChroniclesConfigured)
                {
                    _commandProxy.SetOrCheckEmpRegKey(_package.InstanceName, _package.Website, _package.Environments, true);

                    OnDebug("Updating config files.");
                    _commandProxy.UpdateInterconnectConfigFiles(versionIndependentInstanceFullName, installFolder, false);

                    OnDebug("Updating RoleSpecificConfig.");
                    _commandProxy.UpdateInterconnectRoleSpecificConfig(installFolder);
                }

                // Restores only what was stopped. For example, if served was Running, the service
                // is started and then the app pool; if it was Stopped, only the app pool is
                // started.
                if (stopAppPool)
                {
                    if (!_package.IsMCM && served != ServiceControllerStatus.Stopped)
                    {
                        OnVerbose("Starting version independent service.");
                        _commandProxy.StartInterconnect(versionIndependentInstanceFullName);
                    }

                    OnVerbose("Starting version independent app pool.");
                    _commandProxy.StartAppPool(versionIndependentInstanceFullName);
                }
            }
        }

        private void EnsureServiceAndAppExists(string registeredDeploymentLocation, string versionIndependentInstanceName, string fullVersionIndependentInstanceName)
        {
            // MCM packages get no service, only the IIS application.
            if (!_package.IsMCM)
            {
                OnDebug("Creating version independent service if there isn't any");
                _commandProxy.CreateVersionIndependentInterconnectService(registeredDeploymentLocation, fullVersionIndependentInstanceName);
            }

            OnDebug("Creating version independent IIS application since it doesn't exist");
            // The application points at the registered deployment folder and is created disabled.
            _commandProxy.CreateDisabledInterconnectIisApplication(registeredDeploymentLocation, _package.Website, versionIndependentInstanceName, fullVersionIndependentInstanceName);
        }

        /// <summary>
        /// Looks for the Staging Instance using the ProductCode
        /// </summary>
        /// <returns>true if found; otherwise false and the staging instance is null.</returns>
        private bool TryGetStagingInstance(out StagingInterconnect stagingInstance)
        {
            using (SubscribeTo(_sharedHelper))
            {
                foreach (var instance in _sharedHelper.GetStagingInstances())
                {
                    // ProductCode is a string parsed by the Guid constructor, so a malformed value
                    // throws rather than being skipped; the first matching staging instance wins.
                    if (new Guid(instance.ProductCode) == _package.MsiPack.ProductCode)
                    {
                        OnDebug("Validated the Staging Instance was installed.");
                        stagingInstance = instance;
                        return true;
                    }
                }
            }

            OnDebug("Failed to validate Staging Instance install.");
            stagingInstance = null;
            return false;
        }

        private void UpdateIisLogging()
        {
            var iisFields = IisFunctions.GetDefaultIisLogFields();
            // Zero means no fields are configured, so a full default set is written; otherwise
            // only two rules are enforced.
            if (iisFields == 0)
            {
                OnDebug("Creating default IIS logging config.");
                IisFunctions.SetDefaultIisLogFields(LogExtFileFlags.Date | LogExtFileFlags.Time | LogExtFileFlags.ClientIP | LogExtFileFlags.UserName | LogExtFileFlags.ServerIP | LogExtFileFlags.Method | LogExtFileFlags.UriStem | LogExtFileFlags.HttpStatus | LogExtFileFlags.Win32Status | LogExtFileFlags.TimeTaken | LogExtFileFlags.ServerPort | LogExtFileFlags.UserAgent | LogExtFileFlags.Referer | LogExtFileFlags.HttpSubStatus);
            }
            else
            {
                bool needsUpdate = false;

                // The URI query must not be logged.
                if (iisFields.HasFlag(LogExtFileFlags.UriQuery))
                {
                    needsUpdate = true;
                    // For example, Date|Time|UriQuery becomes Date|Time|UriStem after both checks
                    // and is written once, while Date|UriStem needs no write.
                    iisFields &= ~LogExtFileFlags.UriQuery;
                }

                if (!iisFields.HasFlag(LogExtFileFlags.UriStem))
                {
                    needsUpdate = true;
                    iisFields |= LogExtFileFlags.UriStem;
                }

                // Needs update
                if (needsUpdate)
                {
                    OnDebug("Updating IIS logging config.");
                    IisFunctions.SetDefaultIisLogFields(iisFields);
                }
            }
        }

        /// <summary>
        /// Updates the provided input path so that the "Users" Group which has been added by Installer has Read-Execute rights by default 
        /// But since that windows group contains "Modify" by default, we need to find all the other AllowedRules and remove them if they are other than {ReadAndExecute, Synchronize and ReadAttributes}
        /// </summary>
        /// <param name="path">Path for Which the access need to updated</param>
        private void UpdatePermissionUserGroupToReadExecute(string path)
        {
            IDirectoryInfo installDirectory = _fileSystemInfoFactory.GetDirectory(path);
            OnVerbose($"Updating permissions for path {installDirectory.FullName} for Users group to Read and Execute only");

            // A single-element list holding the built-in users group name, taken from the security
            // helper.
            IEnumerable<string> builtinUsersGroup = new[] { _fileSystemOperations.Security.GetBuiltinUserName() };
            // hasChanges only drives the verbose message; the method keeps going either way.
            _fileSystemOperations.Security.UpdatePermissionsAllowReadExecute(installDirectory, builtinUsersGroup, out bool hasChanges);
            if (hasChanges)
            {
                OnVerbose("Disabled permissions inheritance since Users group is inheriting allow rules other than Read and Execute");
            }
        }
    }
}
