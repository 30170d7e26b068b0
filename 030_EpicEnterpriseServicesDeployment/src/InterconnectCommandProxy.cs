/*
 * Acts as a single front for the deployment steps of an instance: MSI install and uninstall, the
 * Windows service, the IIS application and its pool, registry-held settings, and the instance's
 * files and configuration. Nearly every method builds a short-lived helper from the constructor
 * state (package, what-if and repair flags, shared factories) and runs it inside a using block
 * around SubscribeTo, so the helper's messages reach this object's observers only during that
 * call. Failures the deployment can continue past go to OnError or OnWarning rather than being
 * thrown. Service stop, IIS pool start and stop, and config-editor runs are driven directly here.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using Epic.EnterpriseServices.Deployment.ConfigurationDocuments;
using Epic.EnterpriseServices.Deployment.InstanceHelpers;
using Epic.EnterpriseServices.Deployment.InstanceHelpers.ExternalMethods;
using Epic.EnterpriseServices.DeploymentUtilities;
using Epic.EnterpriseServices.ManagedDeployment;
using Epic.Release;
using Epic.Release.Administration.Web;
using Epic.Release.Deployment.WindowsInstaller;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Service;
using Epic.Release.Text;
using Epic.Release.Versioning;
using Epic.Release.Windows;
using Microsoft.Web.Administration;

namespace Epic.EnterpriseServices.Deployment
{
    internal class InterconnectCommandProxy : AutomationObservableBase
    {
        /// <summary>
        /// Package being deployed; set only by the package-taking constructors, so it stays null
        /// for a proxy built with the priority or parameterless constructor.
        /// </summary>
        private readonly EpicMsiPackage _msiPack;
        /// <summary>
        /// What-if and repair flags are passed to the MSI runner, the IIS installer and the service
        /// installer; they are only assigned by the three-argument constructor and default to false
        /// otherwise.
        /// </summary>
        private readonly bool _whatIf;
        private readonly bool _isRepair;

        /// <summary>
        /// Service controller factory shared by the status checks, the name tester, the service
        /// installer and the permission manager, so all of them query services the same way.
        /// </summary>
        private readonly ExtendedServiceControllerFactory _serviceControllerFactory;
        private readonly InstanceLocatorFactory _locatorFactory;
        private readonly InstanceServiceHelperFactory _serviceHelperFactory;
        private readonly SharedHelper       _sharedHelper;
        /// <summary>
        /// Priority applied to the ConfigEditor.exe process once it has started; null leaves the
        /// default priority in place.
        /// </summary>
        private readonly ProcessPriorityClass? _processPriority;
        private readonly IApplicationPoolOperations   _applicationPoolOperations;
        private readonly IIisPathOperations            _iisPathOperations;

        /// <summary>
        /// Chains through the package constructor, which chains to the parameterless one, so the
        /// factories and the null check on the package run before the flags are set.
        /// </summary>
        internal InterconnectCommandProxy(EpicMsiPackage msiPack, bool whatIf, bool isRepair)
            : this(msiPack)
        {
            _whatIf = whatIf;
            _isRepair = isRepair;
        }

        internal InterconnectCommandProxy(EpicMsiPackage msiPack)
            : this()
        {
            _msiPack = msiPack ?? throw new ArgumentNullException(nameof(msiPack));
        }

        internal InterconnectCommandProxy(ProcessPriorityClass? processPriority)
            : this()
        {
            _processPriority = processPriority;
        }

        /// <summary>
        /// Every other constructor chains here, so the factories and IIS operation objects always
        /// exist whatever overload was used.
        /// </summary>
        internal InterconnectCommandProxy()
        {
            _serviceControllerFactory = new ExtendedServiceControllerFactory();
            _locatorFactory = new InstanceLocatorFactory();
            _serviceHelperFactory = new InstanceServiceHelperFactory();
            _sharedHelper = new SharedHelper();
            _applicationPoolOperations = new ApplicationPoolOperations();
            _iisPathOperations = new IisPathOperations();
        }

        /// <summary>
        /// Builds the runner input from the constructor's package, what-if and repair flags plus
        /// the caller's path, version, drive and MCM flag; the website argument is not passed to
        /// the runner.
        /// </summary>
        internal virtual void InstallMsi(string msiPackPath, Version msiPackVersion, string installDriveLetter, string website, bool msiPackIsMcm)
        {
            IInterconnectInstallRunnerInput interconnectInstallRunnerInput = new InterconnectInstallRunnerInput(_msiPack, msiPackPath, msiPackVersion, installDriveLetter, msiPackIsMcm, _whatIf, _isRepair);
            var msiRunner = new InterconnectInstallRunner(interconnectInstallRunnerInput);
            using (SubscribeTo(msiRunner))
            {
                msiRunner.Install();
            }
        }

        /// <summary>
        /// Reads path, version, drive and MCM flag from the installed package; a missing MSI file
        /// yields a null path rather than an exception here.
        /// </summary>
        internal virtual void UninstallMsi(InterconnectPackage interconnectPackage)
        {
            IInterconnectInstallRunnerInput interconnectInstallRunnerInput = new InterconnectInstallRunnerInput(_msiPack, interconnectPackage.MsiPackageFile?.Path, interconnectPackage.PackageVersion, interconnectPackage.ApplicationDrive, interconnectPackage.IsMCM, _whatIf, _isRepair);
            var interconnectInstall = new InterconnectInstallRunner(interconnectInstallRunnerInput);
            using (SubscribeTo(interconnectInstall))
            {
                interconnectInstall.Uninstall();
            }
        }

        /// <summary>
        /// The registered path is returned through the out parameter alongside the version, both
        /// coming from the primary-package checker.
        /// </summary>
        internal virtual Version GetRegisteredPackageVersion(string versionIndependentIisAppName, string website, out string path)
        {
            var instancePrimaryPackageChecker = new InstancePrimaryPackageChecker(versionIndependentIisAppName, website);
            using (SubscribeTo(instancePrimaryPackageChecker))
            {
                return instancePrimaryPackageChecker.GetRegisteredPackageVersion(out path);
            }
        }

        /// <summary>
        /// Returns the checker's verdict on whether the instance at the given path already matches
        /// the package version; forceCleanup is handed straight to the checker.
        /// </summary>
        internal virtual bool CheckInstanceIsAtMsiPackVersion(string path, Version msiVersion, bool forceCleanup)
        {
            var instanceIsAtMsiPackVersionChecker = new InstanceIsAtMsiPackVersionChecker(_msiPack, path, msiVersion, forceCleanup);
            using (SubscribeTo(instanceIsAtMsiPackVersionChecker))
            {
                return instanceIsAtMsiPackVersionChecker.Run();
            }
        }

        internal virtual void StoreMsiPackVersion(Version version)
        {
            var instancePackVersionTextCreator = new MsiPackVersionTextCreator(version);
            using (SubscribeTo(instancePackVersionTextCreator))
            {
                instancePackVersionTextCreator.Run();
            }
        }

        /// <summary>
        /// Runs the validator directly; no subscription is opened around it.
        /// </summary>
        internal virtual void RunServiceGeneratorValidation(string folderPath)
        {
            var instanceServiceValidator = new InstanceServiceGeneratorValidator(folderPath);
            instanceServiceValidator.Run();
        }

        /// <summary>
        /// checkServiceExists defaults to true and is passed to the tester unchanged.
        /// </summary>
        internal virtual bool TestInterconnectInstanceName(string fullVersionIndependentInstanceName, bool checkServiceExists = true)
        {
            var tester = new InstanceNameTester(fullVersionIndependentInstanceName, _serviceControllerFactory, _serviceHelperFactory);
            using (SubscribeTo(tester))
            {
                return tester.Run(checkServiceExists);
            }
        }

        internal virtual bool TestInterconnectPath(string folder)
        {
            InterconnectPathTester interconnectPathTester = new InterconnectPathTester(folder);
            using (SubscribeTo(interconnectPathTester))
            {
                return interconnectPathTester.Run();
            }
        }

        /// <summary>
        /// Returns false only when the service does not exist, in which case status is reported as
        /// Stopped; otherwise returns true with the status seen before any stop was requested.
        /// </summary>
        internal bool TryGetServiceStatusAndStopService(string fullInstanceName, out ServiceControllerStatus status)
        {
            bool result = TryGetInterconnectStatus(fullInstanceName, out status);
            if (!result)
            {
                OnDebug("Service does not exist");
                status = ServiceControllerStatus.Stopped;
                return false;
            }

            OnDebug($"Initial instance service state: {status}");

            // Worked example of the wait: calls goes 0..60 with a one-second sleep after each
            // failed check, and on the 62nd failed check calls++ reads 61, so the throw comes
            // after about 61 seconds of polling.
            if (status != ServiceControllerStatus.Stopped)
            {
                OnDebug("Instance " + fullInstanceName + " shutting down");
                StopInterconnect(fullInstanceName);
                int calls = 0;
                while (true)
                {
                    ServiceControllerStatus currentStatus;
                    // A service that vanishes during the wait makes this check fail, so polling
                    // continues until the timeout rather than treating a missing service as
                    // stopped.
                    if (TryGetInterconnectStatus(fullInstanceName, out currentStatus) && currentStatus == ServiceControllerStatus.Stopped)
                    {
                        break;
                    }

                    if (calls++ > 60)
                    {
                        throw new InvalidOperationException("Instance " + fullInstanceName + " failed to shutdown in allocated time.");
                    }

                    Thread.Sleep(1000);
                }

                OnDebug("Instance " + fullInstanceName + " successfully shutdown");
            }

            return true;
        }

        /// <summary>
        /// Status is preset to Stopped so the out value is defined when the service is absent and
        /// false is returned.
        /// </summary>
        internal bool TryGetInterconnectStatus(string instanceName, out ServiceControllerStatus status)
        {
            status = ServiceControllerStatus.Stopped;
            using (var controller = _serviceControllerFactory.GetServiceController(instanceName))
            {
                if (!controller.Exists)
                {
                    return false;
                }

                status = controller.Status;
                return true;
            }
        }

        /// <summary>
        /// A service that cannot be brought to the running state is reported through OnError and no
        /// exception is thrown, so callers continue.
        /// </summary>
        internal virtual void StartInterconnect(string fullInstanceName)
        {
            var factory = new ServiceOperatorFactory(new ServiceUpdateConfiguration(fullInstanceName), false);
            using (var interconnectService = factory.GetServiceOperator())
            {
                if (!interconnectService.EnsureServiceIsRunning())
                {
                    OnError(Knowledgebase.GetUnableToEnsureServiceIsRunning(fullInstanceName, this));
                }
            }
        }

        internal bool InterconnectServiceExists(string instanceName)
        {
            using (var controller = _serviceControllerFactory.GetServiceController(instanceName))
            {
                return controller.Exists;
            }
        }

        /// <summary>
        /// Blank or whitespace-only arguments are rejected with ArgumentNullException, not only
        /// null ones.
        /// </summary>
        internal void UpdateServicePath(string fullInstanceName, string instanceToActivateRootFolderPath, bool serverIsInMaintenanceMode)
        {
            if (string.IsNullOrWhiteSpace(fullInstanceName))
            {
                throw new ArgumentNullException(nameof(fullInstanceName));
            }

            if (string.IsNullOrWhiteSpace(instanceToActivateRootFolderPath))
            {
                throw new ArgumentNullException(nameof(instanceToActivateRootFolderPath));
            }

            // The service is left enabled unless the server is in maintenance mode; when the
            // service does not exist nothing is changed and no message is logged.
            var enabledService = !serverIsInMaintenanceMode;
            var factory = new ServiceOperatorFactory(new ServiceUpdateConfiguration(fullInstanceName), false);

            using (var interconnectService = factory.GetServiceOperator())
            {
                if (interconnectService.ServiceExists)
                {
                    // The executable name is appended with a backslash, so the root folder path
                    // should not already end in one.
                    var path = instanceToActivateRootFolderPath + "\\EpicSvcMaster-x86.exe";
                    OnVerbose("Updating service path to " + path);
                    interconnectService.UpdateServicePath(path, enabledService);
                }
            }
        }

        /// <summary>
        /// Reached only from TryGetServiceStatusAndStopService; a failed stop is reported here, and
        /// the caller's polling loop then decides whether to throw.
        /// </summary>
        private void StopInterconnect(string fullInstanceName)
        {
            var factory = new ServiceOperatorFactory(new ServiceUpdateConfiguration(fullInstanceName), false);
            using (var interconnectService = factory.GetServiceOperator())
            {
                if (!interconnectService.EnsureServiceIsStopped())
                {
                    OnError(Knowledgebase.GetUnableToEnsureServiceIsStopped(fullInstanceName, this));
                }
            }
        }

        /// <summary>
        /// An application that already exists is left untouched, so its pool is not disabled again
        /// on later runs.
        /// </summary>
        internal virtual void CreateDisabledInterconnectIisApplication(string rootDirectory, string website, string instanceName, string fullInstanceName)
        {
            if (IisFunctions.ApplicationExist(website, instanceName))
            {
                return;
            }

            var installer = new IisApplicationInstaller();
            using (SubscribeTo(installer))
            {
                SetBasicIisInstallerProperties(rootDirectory, website, instanceName, fullInstanceName, installer);
                // Keeping the pool from starting after the install, then disabling it below,
                // leaves the new application present but not serving until it is activated.
                installer.StartAppPoolAfterModification = false;
                installer.AsInstallable().Install(_whatIf, _isRepair);
            }

            using (SubscribeTo(_applicationPoolOperations))
            {
                _applicationPoolOperations.DisableApplicationPool(fullInstanceName);
            }
        }

        /// <summary>
        /// Same early return as the disabled variant; the installer's default start behaviour is
        /// kept, so the pool may run once installed.
        /// </summary>
        internal virtual void CreateEnabledInterconnectIisApplication(string rootDirectory, string website, string instanceName, string fullInstanceName)
        {
            if (IisFunctions.ApplicationExist(website, instanceName))
            {
                return;
            }

            var installer = new IisApplicationInstaller();
            using (SubscribeTo(installer))
            {
                SetBasicIisInstallerProperties(rootDirectory, website, instanceName, fullInstanceName, installer);
                installer.AsInstallable().Install(_whatIf, _isRepair);
            }
        }

        /// <summary>
        /// The application path is the instance name while the pool takes the full instance name,
        /// so one instance's application and pool have different names.
        /// </summary>
        private static void SetBasicIisInstallerProperties(string rootDirectory, string website, string instanceName, string fullInstanceName, IisApplicationInstaller iisApplicationInstaller)
        {
            iisApplicationInstaller.WebsiteName = website;
            iisApplicationInstaller.ApplicationPath = instanceName;
            iisApplicationInstaller.ApplicationPoolName = fullInstanceName;

            // Only the root virtual path is mapped, to the Web folder under the instance root, for
            // example rootDirectory C:\Inst maps "/" to C:\Inst\Web.
            var virtualPaths = new[]
            {
                new VirtualPath("/", FileSystemOperations.CombinePath(rootDirectory, "Web")),
            };

            iisApplicationInstaller.VirtualPaths = new VirtualPathMap(virtualPaths);
            iisApplicationInstaller.SslFlagOption = SslFlagOptions.Ssl;
            iisApplicationInstaller.ApplicationPoolIdentityType = ProcessModelIdentityType.ApplicationPoolIdentity;
        }

        /// <summary>
        /// see us7323 for more information. This is to update the app pool recycle time to be off hours if we are using the defaults.
        /// </summary>
        internal virtual void UpdateAppPoolRecycleTimeToOffHoursIfCurrentlyUsingDefaults(string appPoolName)
        {
            // The pool is looked up by name and passed to the check as it stands.
            using (var serverManager = new ServerManager())
            {
                var applicationPool = serverManager.ApplicationPools[appPoolName];
                if (ShouldUpdateAppPoolRecycleValues(applicationPool))
                {
                    OnVerbose("Updating the " + appPoolName + " application pool recycle schedule to be between 2AM and 3AM");
                    var random = new Random();
                    // Clearing the fixed interval and the schedule before adding one entry leaves
                    // a single daily recycle as the only time-based trigger.
                    applicationPool.Recycling.PeriodicRestart.Time = TimeSpan.Zero;
                    applicationPool.Recycling.PeriodicRestart.Schedule.Clear();
                    // The minute is drawn from 0 to 59, so the recycle lands between 2:00 and
                    // 2:59, spreading pools on one server across that hour.
                    applicationPool.Recycling.PeriodicRestart.Schedule.Add(new TimeSpan(2, random.Next(60), 0));
                    serverManager.CommitChanges();
                }
            }
        }

        /// <summary>
        /// this is relating to enhancement request filed as us7323
        /// in short, we want to be able to change the app pool recycle times to be off hours while leaving alone any customized app pools
        /// </summary>
        private static bool ShouldUpdateAppPoolRecycleValues(ApplicationPool applicationPool)
        {
            TimeSpan defaultTimeSpan = TimeSpan.FromHours(29); // note: 29 is used to avoid ambiguity between Epic config 1740 minutes and built in 1740 minutes
            // All five values must be at their defaults; any requests, memory or schedule setting,
            // or a different interval, marks the pool as customised and it is not touched.
            return applicationPool.Recycling.PeriodicRestart.Time == defaultTimeSpan &&
                   applicationPool.Recycling.PeriodicRestart.Requests == 0 &&
                   applicationPool.Recycling.PeriodicRestart.Schedule.Count == 0 &&
                   applicationPool.Recycling.PeriodicRestart.PrivateMemory == 0 &&
                   applicationPool.Recycling.PeriodicRestart.Memory == 0;
        }

        /// <summary>
        /// Returns false when the application has no pool found by the operations object; the name
        /// comes back through the out parameter.
        /// </summary>
        internal bool TryGetAppPoolOfApplication(string websiteName, string applicationName, out string applicationPoolName)
        {
            using (SubscribeTo(_applicationPoolOperations))
            {
                return _applicationPoolOperations.TryGetAppPoolOfApplication(websiteName, applicationName, out applicationPoolName);
            }
        }

        internal void EnableApplicationPool(string applicationPoolName)
        {
            using (SubscribeTo(_applicationPoolOperations))
            {
                _applicationPoolOperations.EnableApplicationPool(applicationPoolName);
            }
        }

        /// <summary>
        /// Failure is reported through OnError with a knowledge-base message rather than thrown.
        /// </summary>
        internal void StartAppPool(string appPoolName)
        {
            OnDebug($"Starting IIS application pool {appPoolName}.");
            if (!StartIisApplicationPool(appPoolName))
            {
                OnError(Knowledgebase.GetUnableToStartAppPool(appPoolName, this));
            }
        }

        internal void StopAppPool(string appPoolName)
        {
            OnDebug($"Stopping IIS application pool {appPoolName}.");
            if (!StopIisApplicationPool(appPoolName))
            {
                OnError(Knowledgebase.GetUnableToStopAppPool(appPoolName, this));
            }
        }

        /// <summary>
        /// Success means exactly one pool reported as successful, matching the single name passed
        /// in; zero counts as failure.
        /// </summary>
        private bool StopIisApplicationPool(string appPoolName)
        {
            using (SubscribeTo(_applicationPoolOperations))
            {
                var results = _applicationPoolOperations.Stop(new List<string> { appPoolName }, false);
                return results.ApplicationPoolsOperationSuccessful.Count == 1;
            }
        }

        /// <summary>
        /// The parameter holds an application pool name despite its name; StartAppPool passes its
        /// pool name straight through.
        /// </summary>
        private bool StartIisApplicationPool(string instanceName)
        {
            using (SubscribeTo(_applicationPoolOperations))
            {
                var results = _applicationPoolOperations.Start(new List<string> { instanceName });
                return results.ApplicationPoolsOperationSuccessful.Count == 1;
            }
        }

        /// <summary>
        /// The new physical path is the activated instance's Web folder, built by appending with a
        /// backslash as UpdateServicePath does.
        /// </summary>
        internal void ChangeApplicationPhysicalPath(string website, string versionIndependentInstanceName, string instanceToActivateRootFolderPath)
        {
            var applicationPhysicalPath = instanceToActivateRootFolderPath + "\\Web";
            OnVerbose("Updating physical path to " + applicationPhysicalPath);
            using (SubscribeTo(_iisPathOperations))
            {
                _iisPathOperations.ChangeApplicationPhysicalPath(website, versionIndependentInstanceName, applicationPhysicalPath);
            }
        }

        /// <summary>
        /// Raises the IIS concurrent request limit for this application from the stock 5000 to
        /// 25000, but only when it is exactly 5000, so any value set by hand is kept.
        /// </summary>
        internal void ValidateAppConcurrentRequestLimit(string website, string versionIndependentInstanceName)
        {
            const long defaultMemValue = 5000;
            const long customMemValue = 25000;
            const string sectionName = "system.webServer/serverRuntime";
            const string appConcurrentRequestLimit = "appConcurrentRequestLimit";

            try
            {
                using (ServerManager manager = new ServerManager())
                {
                    OnDebug($"Retrieving the {appConcurrentRequestLimit}");
                    var httpConfiguration = manager.GetApplicationHostConfiguration();
                    // The section is read at the location website/application, so the change
                    // applies to this one application, not the whole server.
                    var section = httpConfiguration.GetSection(sectionName, website + "/" + versionIndependentInstanceName);
                    // A missing attribute gives null here, which takes the error branch below.
                    var appConcurrentSettingValue = (long?)section[appConcurrentRequestLimit];

                    if (!appConcurrentSettingValue.HasValue)
                    {
                        // The value was not listed, not sure how this could happen but throw an error and log the debug
                        OnError(Knowledgebase.ValidateAppConcurrentRequestLimitError(new InvalidOperationException($"The {appConcurrentRequestLimit} setting was not found")));
                    }
                    else if (appConcurrentSettingValue.Value != defaultMemValue)
                    {
                        // We don't want to touch it if it isn't using the default
                        OnDebug($"The {appConcurrentRequestLimit} setting value is {appConcurrentSettingValue}, this will be left unchanged");
                    }
                    else
                    {
                        // if it is the default, set it to be the custom value
                        OnDebug($"The {appConcurrentRequestLimit} setting was detected to be set to the default value of {defaultMemValue}");

                        // Check to make sure the override mode has been allow, if not take care of it
                        if (section.OverrideModeEffective != OverrideMode.Allow)
                        {
                            OnDebug($"The {sectionName} section is not set to allow overrides. Changing the override mode to be allowed.");
                            // The section is unlocked for this location only when the effective
                            // mode is not already Allow; without this the per-application value
                            // may not be accepted when committed.
                            section.OverrideMode = OverrideMode.Allow;
                        }

                        // set the override mode to allow, for the appConcurrentRequestLimit set to 25,000 and let the changes commit
                        OnVerbose($"Setting {appConcurrentRequestLimit} to {customMemValue}");
                        section[appConcurrentRequestLimit] = customMemValue;
                        // Nothing is written to configuration unless this commit runs; the other
                        // branches leave the file as it was.
                        manager.CommitChanges();
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, including an unexpected type in the cast above, is reported rather
                // than thrown, so deployment continues with the setting unchanged.
                OnError(Knowledgebase.ValidateAppConcurrentRequestLimitError(e));
                OnDebug(e);
            }
        }

        /// <summary>
        /// Runs the instance's config editor with role-specific arguments and no UI; this is
        /// silently skipped when the editor is not present.
        /// </summary>
        internal virtual void UpdateInterconnectRoleSpecificConfig(string rootDirectory)
        {
            InvokeConfigEditor(rootDirectory, "-roleSpecificConfig /noUI");
        }

        /// <summary>
        /// Upgrades first clear outdated service assemblies, then rewrite configuration; new
        /// installs skip the cleanup and only rewrite.
        /// </summary>
        internal virtual void UpdateInterconnectConfigFiles(string fullVersionIndependentInstanceName, string rootDirectory, bool newInstall)
        {
            if (!newInstall)
            {
                DeleteOldServicesAssemblies(rootDirectory);
            }

            InvokeUpdateConfigurationInExternalAssembly(fullVersionIndependentInstanceName, rootDirectory);
        }

        /// <summary>
        /// The instance object is built from name and path only to derive its root folder path,
        /// which the locator then stores.
        /// </summary>
        internal virtual void UpdateInstallPath(string instanceName, string path)
        {
            var locator = _locatorFactory.Create(instanceName);
            using (SubscribeTo(locator))
            {
                var instance = new InterconnectInstances.Instance(instanceName, path);
                locator.Update(instance.RootFolderPath);
            }
        }

        /// <summary>
        /// Returns false when the locator has no instance recorded for the name; the found instance
        /// comes back through the out parameter.
        /// </summary>
        internal virtual bool TryGetInstance(string instanceName, out InterconnectInstances.Instance instance)
        {
            var locator = _locatorFactory.Create(instanceName);
            using (SubscribeTo(locator))
            {
                return locator.TryGetInstance(out instance);
            }
        }

        internal virtual void UpdateInterconnectPermissions(string fullVersionIndependentInstanceName, string rootDirectory, TraceFileDirectoryPermissionMessages traceFilePermissionMessages, bool isDeployNotActivate)
        {
            // The service controller stays open for the whole permission update and is disposed
            // after the manager finishes.
            using (var interconnectService = _serviceControllerFactory.GetServiceController(fullVersionIndependentInstanceName))
            {
                var instancePermissionManager = new InstancePermissionManager(fullVersionIndependentInstanceName, rootDirectory, interconnectService, GetRegistryKeyFactory(), traceFilePermissionMessages, isDeployNotActivate);
                using (SubscribeTo(instancePermissionManager))
                {
                    instancePermissionManager.SetPermissions();
                }
            }
        }

        /// <summary>
        /// Parses Interconnect's net config json files and tests
        /// if the current files have been modified outside of deployments. 
        /// </summary>
        /// <param name="installFolder">Interconnect install folder</param>
        /// <param name="environments">environment ids and user information</param>
        /// <returns>True if the config files differs from expected config template else False</returns>
        internal bool CompareNetConfig(string installFolder, OdbcEnvironmentUserCoupler[] environments, Version packageVersion, bool updateFile, bool isChroniclesConfigured)
        {
            // updateFile and isChroniclesConfigured are passed to the comparer unchanged; the
            // returned value is the comparer's verdict.
            var netConfigComparer = new NetConfigComparer(installFolder, environments, packageVersion, updateFile, isChroniclesConfigured);
            using (SubscribeTo(netConfigComparer))
            {
                return netConfigComparer.DoesConfigDiffer();
            }
        }

        /// <summary>
        /// returns whether the EMP users or the maximum environment ID are missing from the instance settings; when update is true, they are also saved
        /// </summary>
        internal bool SetOrCheckEmpRegKey(string instanceName, string website, OdbcEnvironmentUserCoupler[] couplers, bool update)
        {
            // Nothing to check or save without couplers, so the result is false.
            if (couplers == null || couplers.Length == 0)
            {
                return false;
            }

            bool updated = false;
            var registryHelper = new SensitiveRegistryHelper();
            // Every coupler is checked even after one reports a missing user, so with update true
            // all missing users get saved in one pass.
            foreach (var coupler in couplers)
            {
                if (EnsureEmpUserIsDefined(instanceName, website, coupler, registryHelper, update))
                {
                    updated = true;
                }
            }

            // Example: couplers with IDs 1, 3 and 2 give a maximum of 3, which is compared with
            // the stored value.
            var maxEnvId = couplers.Max(coupler => coupler.Id);
            if (EnsureMaxEnvironmentIdIsDefined(instanceName, website, maxEnvId, registryHelper, update))
            {
                updated = true;
            }

            return updated;
        }

        /// <summary>
        /// Returns true when the environment has a user name but no stored user exists; with update
        /// true the user is saved as well.
        /// </summary>
        private bool EnsureEmpUserIsDefined(string instanceName, string website, OdbcEnvironmentUserCoupler coupler, SensitiveRegistryHelper registryHelper, bool update)
        {
            if (string.IsNullOrEmpty(coupler.User?.UserName)) // odbc interconnects, ssp, and test interconnects do not have a username, so skip.
            {
                if (update)
                {
                    OnDebug("No EMP user is associated with the environment " + coupler.HostName + ", local settings will not be changed.");
                }

                return false;
            }

            OdbcUser dbUser;
            // Environment 1 uses the overload without an ID, while other environments load by
            // their ID.
            if (coupler.Id == 1)
            {
                dbUser = registryHelper.LoadOdbcUserOrDefault(instanceName);
            }
            else
            {
                dbUser = registryHelper.LoadOdbcUserOrDefault(instanceName, coupler.Id);
            }

            // Any stored user counts as defined, so an existing user is never replaced here even
            // when its details differ.
            if (dbUser != null)
            {
                return false;
            }

            if (update)
            {
                OnDebug("Saving EMP user to instance configuration for the first time.");
                // The user is written under the environment's ID, including ID 1, with the
                // coupler's type, name and password.
                registryHelper.SetOdbcUser(instanceName, website, coupler.Id, coupler.User.UserType, coupler.User.UserName, coupler.User.Password, true);
            }

            return true;
        }

        /// <summary>
        /// Returns true when the stored maximum environment ID differs from the computed one, and
        /// with update true stores the new value.
        /// </summary>
        private bool EnsureMaxEnvironmentIdIsDefined(string instanceName, string website, int maxEnvId, SensitiveRegistryHelper registryHelper, bool update)
        {
            if (maxEnvId <= 0) // not really sure how this would ever be hit, but just being paranoid
            {
                return false;
            }

            var instanceMaxEnvId = registryHelper.LoadMaxEnvIdOrDefault(instanceName);
            // Any difference counts, so a stored value higher than the computed one is also
            // overwritten when update is true.
            if (maxEnvId == instanceMaxEnvId)
            {
                return false;
            }

            if (update)
            {
                OnDebug("Updating maximum environment ID of the instance.");
                registryHelper.SetMaxEnvironmentId(instanceName, website, maxEnvId);
            }

            return true;
        }

        internal void MoveInterconnectOldConfigFiles(string rootDirectory)
        {
            // Moves configuration files from the instance's Config folder into
            // Web\App_Data\Config; without a Config folder, or with no matching files in it,
            // nothing happens.
            var oldConfigDir = new DirectoryInfo(FileSystemOperations.CombinePath(rootDirectory, "Config"));
            if (oldConfigDir.Exists)
            {
                // move only the files with .config or .config.template extensions
                var configFiles = new List<FileInfo>(oldConfigDir.GetFiles("*.config"));
                configFiles.AddRange(oldConfigDir.GetFiles("*.config.template"));

                if (configFiles.Count > 0)
                {
                    // Example: root C:\Inst gives C:\Inst\Web\App_Data\Config as the destination.
                    string destinationDir = FileSystemOperations.CombinePath(rootDirectory, "Web", "App_Data", "Config");

                    // ensure destination exists first
                    try
                    {
                        // Failing to create the destination stops the whole move with a warning,
                        // leaving every file in its old place.
                        Directory.CreateDirectory(destinationDir);
                    }
                    catch (Exception e)
                    {
                        OnWarning("Unable to create " + destinationDir + ". Cannot move old configuration files.");
                        OnDebug(e);
                        return;
                    }

                    // try to move the files to the new location
                    foreach (var fileInfo in configFiles)
                    {
                        try
                        {
                            string sourceFilePath = fileInfo.FullName;
                            string destinationFilePath = FileSystemOperations.CombinePath(destinationDir, fileInfo.Name);

                            // A file already present at the destination wins: the old copy is
                            // deleted instead of overwriting the newer one.
                            if (!File.Exists(destinationFilePath))
                            {
                                FileSystemOperations.RobustFileMove(sourceFilePath, destinationFilePath);
                            }
                            else
                            {
                                 FileSystemOperations.RobustDeleteFile(sourceFilePath);
                            }
                        }
                        catch (Exception exception)
                        {
                            // One file's failure is logged and the loop goes on with the rest.
                            OnWarning("Unable to move old configuration file \"" + fileInfo.Name + "\" to new location.");
                            OnDebug(exception);
                        }
                    }

                    // Refresh reloads the folder's state after the moves so the emptiness check
                    // sees the current contents.
                    oldConfigDir.Refresh();

                    // delete old directory if it is empty
                    if (!oldConfigDir.EnumerateFileSystemInfos().Any())
                    {
                        oldConfigDir.Delete();
                    }
                }
            }
        }

        /// <summary>
        /// The service is always installed or updated with a Disabled start mode; enabling it is
        /// left to later steps such as UpdateServicePath.
        /// </summary>
        internal virtual void InstallOrUpdateInterconnectService(string installFolder, string instanceName)
        {
            var instanceHelper = new InstanceServiceInstaller(_serviceControllerFactory, _whatIf, _isRepair);
            using (SubscribeTo(instanceHelper))
            {
                instanceHelper.InstallOrUpdateInterconnectService(instanceName, InterconnectDeploymentHelper.GetServiceBinaryPath(installFolder, instanceName), ServiceStartMode.Disabled);
            }
        }

        /// <summary>
        /// Removal goes through the same installer, so what-if and repair flags apply to it too.
        /// </summary>
        internal virtual void UninstallInterconnectService(string instanceName, string path)
        {
            var instanceHelper = new InstanceServiceInstaller(_serviceControllerFactory, _whatIf, _isRepair);
            using (SubscribeTo(instanceHelper))
            {
                instanceHelper.UninstallInterconnectService(instanceName, path);
            }
        }

        internal virtual void UninstallInterconnectShortcuts(string instanceName)
        {
            var instanceHelper = new InstanceShortcutRemover(instanceName, _whatIf);
            using (SubscribeTo(instanceHelper))
            {
                instanceHelper.Run();
            }
        }
        internal virtual void CreateVersionIndependentInterconnectService(string installFolder, string instanceName)
        {
            // With an existing service, the stored install path is read back from the service's
            // own command line; otherwise the service is created from installFolder and that
            // folder is recorded.
            var instanceServiceHelper = _serviceHelperFactory.Create(instanceName, _serviceControllerFactory);
            using (SubscribeTo(instanceServiceHelper))
            {
                if (instanceServiceHelper.DoesServiceExist())
                {
                    UpdateInstallPath(instanceName, ExtractRootFolderPath(instanceServiceHelper.GetCommand()));
                }
                else
                {
                    OnDebug("Creating version independent service since there isn't one");
                    InstallOrUpdateInterconnectService(installFolder, instanceName);
                    // this must be called AFTER InstallOrUpdateInterconnectService
                    UpdateInstallPath(instanceName, installFolder);
                }
            }
        }

        /// <summary>
        /// Extracts the root folder path from the binary path of the service executable
        /// </summary>
        /// <param name="binaryPath">the binary path for a service, may or not be wrapped in double quotes</param>
        /// <returns>the root folder path</returns>
        private string ExtractRootFolderPath(string binaryPath)
        {
            // Example: a command of "C:\Inst\EpicSvcMaster-x86.exe" -x gives first piece
            // C:\Inst\EpicSvcMaster-x86.exe, and splitting on the executable name leaves C:\Inst.
            string pathWithoutQuotes = StringFormatter.ParseCommandPieces(binaryPath).First();
            var pathAsArray = pathWithoutQuotes.Split(new[] { "\\EpicSvcMaster-x86.exe" }, StringSplitOptions.None);
            // When the executable name is not in the path, the split returns the whole path
            // unchanged.
            string pathWithoutSvcMaster = pathAsArray.First();
            return pathWithoutSvcMaster;
        }

        /// <summary>
        /// Requires a proxy built with a package, since the installer version is read from it
        /// without a null check.
        /// </summary>
        internal void RemoveInterconnectReadOnlyFileAttribute(string rootDirectory)
        {
            var instanceHelper = new InstanceFileHelper(rootDirectory, _msiPack.InstallerVersion.Version);
            using (SubscribeTo(instanceHelper))
            {
                instanceHelper.RemoveReadOnlyAttributeFromFiles();
            }
        }

        internal void CopyInterconnectDirectory(string source, string destination, DirectoryCopyOptions directoryCopyOptions)
        {
            // Null-safe here, so a proxy built without a package passes a null installer version
            // to the helper.
            var installerVersion = _msiPack?.InstallerVersion?.Version;
            var instanceHelper = new InstanceFileHelper(destination, installerVersion);

            using (SubscribeTo(instanceHelper))
            {
                // Each option maps to one helper call; any value not listed falls into the default
                // case and copies nothing.
                switch (directoryCopyOptions)
                {
                    default:
                        return;
                    case DirectoryCopyOptions.InstanceCopy:
                        instanceHelper.InstallFilesFrom(source);
                        return;
                    case DirectoryCopyOptions.UpgradeDeployment:
                        instanceHelper.UpgradeFilesFrom(source);
                        return;
                    case DirectoryCopyOptions.ConfigurationDeployment:
                        instanceHelper.CopyConfig(source);
                        return;
                    case DirectoryCopyOptions.GeneratedServicesCopy:
                        instanceHelper.CopyGeneratedServices(source);
                        return;
                }
            }
        }

        /// <summary>
        /// The instance key is removed only for the default instance, while the version-independent
        /// key is removed only when the instance is not the default version-independent one.
        /// </summary>
        internal void RemoveInterconnectRegistrySettings(string sourceInstance)
        {
            if (InterconnectDeploymentHelper.IsDefaultInstance(sourceInstance))
            {
                const string keyRoot = "Software\\Epic Systems Corporation\\Interconnect";

                // try to delete the instance key.
                string instanceRegistryKey = $"{keyRoot}\\{InterconnectDeploymentHelper.GetInstancePathKeyShortName(sourceInstance)}";
                // Each removal gets its own registry helper built from a fresh factory request.
                var instanceRegistryHelper = new InstanceRegistryHelper(GetRegistryKeyFactory());
                using (SubscribeTo(instanceRegistryHelper))
                {
                    instanceRegistryHelper.RemoveInterconnectRegistrySettingKey(instanceRegistryKey);
                }
            }

            // try to remove the version independent key.
            if (!InterconnectDeploymentHelper.IsDefaultVersionIndependentInstance(sourceInstance))
            {
                const string keyRoot = "Software\\Epic Systems Corporation\\Interconnect";
                string versionIndependentKey = $"{keyRoot}\\{InterconnectDeploymentHelper.GetInstanceShortName(sourceInstance)}";
                var versionIndependentRegistryHelper = new InstanceRegistryHelper(GetRegistryKeyFactory());
                using (SubscribeTo(versionIndependentRegistryHelper))
                {
                    versionIndependentRegistryHelper.RemoveInterconnectRegistrySettingKey(versionIndependentKey);
                }
            }
        }

        /// <summary>
        /// The shared helper is subscribed only while the factory is fetched; the returned factory
        /// is used after that subscription ends.
        /// </summary>
        private RegistryKeyFactory GetRegistryKeyFactory()
        {
            using (SubscribeTo(_sharedHelper))
            {
                return _sharedHelper.GetRegistryKeyFactory();
            }
        }

        /// <summary>
        /// Reads the package list file in the instance root and returns the leading client-update
        /// token of each line; a missing file gives an empty list.
        /// </summary>
        internal static List<string> GetClientUpdatePackages(string rootPath, out string majorVersion)
        {
            var instance = new InstanceVersionRetriever(rootPath);
            // The major version is read before the file check, so it is set even when the list
            // comes back empty.
            majorVersion = instance.Run().Major.ToString();
            var packFile = FileSystemOperations.CombinePath(rootPath, "Interconnect-Pack.txt");

            var localClientUpdatePackages = new List<string>();
            if (File.Exists(packFile))
            {
                using (var reader = new StreamReader(packFile))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // The pattern only needs a leading C: "C1234 extra" yields C1234, "Cabc"
                        // yields just C, and a line not starting with C is skipped.
                        var epic = System.Text.RegularExpressions.Regex.Match(line, @"^C\d*");
                        if (epic.Success)
                        {
                            localClientUpdatePackages.Add(epic.Value);
                        }
                    }
                }
            }

            return localClientUpdatePackages;
        }

        /// <summary>
        /// Does nothing when the instance has no Services folder.
        /// </summary>
        internal virtual void DeleteOldServicesAssemblies(string rootDirectory)
        {
            var localServicesDir = FileSystemOperations.CombinePath(rootDirectory, "Services");
            if (!Directory.Exists(localServicesDir))
            {
                return;
            }

            // These three assemblies are removed from Services unconditionally on every upgrade
            // that reaches this point.
            FileSystemOperations.RobustDeleteFile(FileSystemOperations.CombinePath(localServicesDir, "Epic.Community.EMPI.dll"));
            FileSystemOperations.RobustDeleteFile(FileSystemOperations.CombinePath(localServicesDir, "Epic.Community.EMPI.XmlSerializers.dll"));
            FileSystemOperations.RobustDeleteFile(FileSystemOperations.CombinePath(localServicesDir, "Epic.Patientaccess.dll"));
            string[] assemblyNames = new[] { "hrn.dll", "htn.dll", "tern.dll" };
            foreach (var assemblyName in assemblyNames)
            {
                string sourceFile = FileSystemOperations.CombinePath(rootDirectory, assemblyName);
                // For these three, the Services copy is removed only when the root folder holds
                // its own copy, so the root copy becomes the one left in place.
                if (File.Exists(sourceFile))
                {
                    string destFile = FileSystemOperations.CombinePath(localServicesDir, assemblyName);
                    FileSystemOperations.RobustDeleteFile(destFile);
                }
            }
        }

        private void InvokeUpdateConfigurationInExternalAssembly(string fullVersionIndependentInstanceName, string rootDirectory)
        {
            // we get the restricted flag from ConfigEditor.exe. We need to do this in case it is not set 
            // in the web.config. Otherwise exh.net is sometimes sporadically hit with a zombied worker process due to this.
            string path = FileSystemOperations.CombinePath(rootDirectory, "ConfigEditor.exe.config");
            IConfigEditorExeConfigurationDocument configEditorConfigDocument = new ConfigEditorExeConfigurationDocument(path);
            var restricted = configEditorConfigDocument.ReadRestrictedFeaturesFlag();
            // The external app domain is rooted at the instance folder and disposed as soon as the
            // configuration update returns.
            using (var appDomain = new ExternalAppDomainHandler(rootDirectory))
            {
                appDomain.ExternalMethodsProxy.WebConfigHelperUpdateConfigurations(rootDirectory, fullVersionIndependentInstanceName, restricted);
            }
        }

        private void InvokeConfigEditor(string rootDirectory, string arguments)
        {
            var configEditorExePath = FileSystemOperations.CombinePath(rootDirectory, "ConfigEditor.exe");
            // A missing editor is logged at verbose level and not treated as an error.
            if (!File.Exists(configEditorExePath))
            {
                OnVerbose("ConfigEditor.exe is not found in the instance folder. ConfigEditor.exe is not invoked.");
                return;
            }

            using (var proc = new Process())
            {
                // Output is redirected, which requires UseShellExecute to be false, so the
                // editor's messages can be logged below.
                proc.StartInfo = new ProcessStartInfo
                {
                    FileName = configEditorExePath,
                    WorkingDirectory = rootDirectory,
                    Arguments = arguments,
                    CreateNoWindow = true,
                    UseShellExecute = false,
                    RedirectStandardOutput = true
                };

                proc.Start();
                if (_processPriority.HasValue)
                {
                    // PriorityClass can only be set on a running process, hence after Start.
                    proc.PriorityClass = _processPriority.Value;
                }

                // Reading all output before WaitForExit keeps the editor from blocking on a full
                // output pipe, which would otherwise stall both processes.
                string standardOutput = proc.StandardOutput.ReadToEnd();
                proc.WaitForExit();
                // Only non-blank output is logged; the editor's exit code is not checked.
                if (!string.IsNullOrWhiteSpace(standardOutput))
                {
                    OnDebug($"Output of ConfigEditor.exe:{Environment.NewLine}{standardOutput}");
                }
            }
        }
    }
}
