/*
 * Abstract base for installing, repairing, checking and removing one IIS application per
 * configured instance. The constructor builds one IisApplicationInstaller per instance, maps it
 * back to that instance, and sets every instance's change flags to None. GetStatus loads and
 * validates the previous configuration data, backing up and deleting the stored file when
 * validation fails, and then folds each instance's IIS and directory status into one result.
 * Install and uninstall run the same progress and error-reporting wrapper around per-instance
 * abstract methods. Subclasses build those methods from the shared helpers here: name and version
 * comparisons against PreviousConfigurationData, the UpdateTracking flags they OR into, app pool
 * start and stop, and IIS removal and reinstall.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Epic.CommunityAccess.WebCorps.ConfigurationModels;
using Epic.Release.Administration.Web;
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using System.Globalization;
using System.Management.Automation;

namespace Epic.CommunityAccess.WebCorps.Administration
{
    /// <summary>
    /// A class to create IIS Applications for Kuiper Thin Deployment Services
    /// that Share the package across instances
    /// </summary>
    public abstract class WebCorpsIisApplicationInstallerBase<TIniSetting, TInstance> : InstallablePackageBase
        where TIniSetting : WebCorpsIniSettings
        where TInstance : IIisInstance
    {
        //Create lazy versions of the NtfsPermissionBuilder and RegistryUpdater to create them just when needed
        private readonly Lazy<NtfsPermissionsBuilderBase<TInstance>> _ntfsPermissionsBuilder;
        /// <summary>
        /// Wraps the abstract GetRegistryUpdater so the subclass factory runs on first use of
        /// RegistryUpdater, not during this constructor.
        /// </summary>
        private readonly Lazy<RegistryUpdaterBase<TInstance>> _registryUpdater;
        /// <summary>
        /// Supplies every path and name the class uses: physical paths, app pool names, the status
        /// file, the configuration data file and the backup directory.
        /// </summary>
        private readonly IInstanceAndPathHelper<TInstance> _instanceAndPathHelper;
        /// <summary>
        /// Case-insensitive, so "Default Web Site" and "default web site" from two instances become
        /// one entry and SetupIisLogging runs once for that site.
        /// </summary>
        private readonly HashSet<string> _webSiteNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// A null credential makes each app pool run as ApplicationPoolIdentity; a non-null one
        /// makes it run as SpecificUser with this credential.
        /// </summary>
        protected PSCredential AppPoolCredential { get; }

        #region Must be overridden
        /// <summary>
        /// Getter method for our NtfsPermissionBuilder instance
        /// </summary>
        /// <returns>NtfsPermissionBuilder for our application</returns>
        protected abstract NtfsPermissionsBuilderBase<TInstance> GetNtfsPermissionsBuilder();

        /// <summary>
        /// Getter method for our RegistryUpdater instance
        /// </summary>
        /// <returns>RegistryUpdater for our application</returns>
        protected abstract RegistryUpdaterBase<TInstance> GetRegistryUpdater();

        /// <summary>
        /// Name of application for debug output
        /// </summary>
        protected abstract string ApplicationName { get; }

        /// <summary>
        /// The all flag of <see cref="InstanceUpdateTracking"/> for this Installer
        /// </summary>
        protected abstract InstanceUpdateTracking AllUpdateTrackingFlag { get; }

        /// <summary>
        /// Loads the previous configuration data from our cached file
        /// </summary>
        protected abstract void LoadPreviousConfigurationData();

        /// <summary>
        /// Get our Status for the Instance Directory
        /// </summary>
        /// <param name="instance">The instance to get the directory status for</param>
        protected abstract InstallationStatus GetInstanceDirectoryStatus(TInstance instance);

        /// <summary>
        /// Validates PreviousConfigurationData is a safe deserialization. Adds limited amount of databoundary tests
        /// </summary>
        /// <returns>True if it passes the tests, otherwise returns false.</returns>
        protected abstract bool ValidatePreviousConfigurationData();

        /// <summary>
        /// Run the installation of the IIS Application
        /// </summary>
        /// <param name="iisInstaller">The installer to use</param>
        /// <param name="instance">The instance to install</param>
        /// <param name="parentProgress">The parent progress activity</param>
        /// <param name="whatIf">Whether this is a WhatIf execution</param>
        /// <param name="isRepair">Whether this is a Repair</param>
        protected abstract void InstallIisApplication(IisApplicationInstaller iisInstaller, TInstance instance,
            ProgressActivity parentProgress, bool whatIf, bool isRepair);

        /// <summary>
        /// Rewrites Uninstall to allow uninstall deletion of IIS Application and directory. Rewrite for different behavior.
        /// </summary>
        /// <param name="iisInstaller">The installer to use</param>
        /// <param name="instance">The instance to uninstall</param>
        /// <param name="parentProgress">The parent progress activity</param>
        /// <param name="whatIf">Whether this is a WhatIf execution</param>
        protected abstract void UninstallIisApplication(IisApplicationInstaller iisInstaller, TInstance instance,
            ProgressActivity parentProgress, bool whatIf);
        #endregion
        
        /// <summary>
        /// A parameterized constructor
        /// </summary>
        /// <param name="configurationData">The configuration data for the server we're installing on</param>
        /// <param name="version">The version of the package being installed</param>
        /// <param name="rootDrive">The root drive to install to</param>
        /// <param name="instanceAndPathHelper">The helper used to find our installation and configuration locations</param>
        /// <param name="sslRequired">Indicates whether SSL is required to access the IIS Application and the Directory is verified</param>
        /// <param name="applicationPoolCredential">Application pool Credentials.</param>
        public WebCorpsIisApplicationInstallerBase(IWebCorpsConfigurationData<TInstance> configurationData, Version version,
            string rootDrive, IInstanceAndPathHelper<TInstance> instanceAndPathHelper, bool sslRequired, PSCredential applicationPoolCredential)
        {
            // Assigns shared state before the loop below, which reads configurationData and the
            // path helper.
            CurrentConfigurationData = configurationData;
            // Normalizes the caller's drive text with FormatAsDrivePath, so RootDrive holds the
            // formatted form and not the raw argument.
            RootDrive = FileSystemOperations.FormatAsDrivePath(rootDrive);
            Version = version;
            _instanceAndPathHelper = instanceAndPathHelper;
            // GetStatus subscribes to this object while it copies and deletes an invalid
            // configuration file, so those operations report through this package's events.
            ObservableFileSystemOperations = new ObservableFileSystemOperations(new SystemFileSystemInfoFactory(), new SystemFileSystemOperations());
            ConfigurationSettingsIniFilePath = _instanceAndPathHelper.GetConfigurationStatusFilePath();
            AppPoolCredential = applicationPoolCredential;

            // Each installer object is a key that maps back to the instance it was built from;
            // GetInstance uses this map later to find the instance again.
            var iisInstallersCreated = new Dictionary<IisApplicationInstaller, TInstance>();

            foreach (var instance in configurationData.Instance)
            {
                // initialization of common and static settings
                var targetPath = _instanceAndPathHelper.GetIisApplicationPhysicalPath(instance);
                // The helper derives the app pool name from the instance, and the installer below
                // uses that name.
                var applicationPoolName = _instanceAndPathHelper.GetAppPoolName(instance);
                // Identity type follows whether a credential was passed. SSL is set only when
                // sslRequired is true and the instance is not ActivationStaging; for example,
                // sslRequired true with ActivationStaging true gives SslFlagOptions.None. NTFS
                // permission setup is turned off here, and the pool is not started after
                // modification.
                var iisInstaller = new IisApplicationInstaller
                {
                    ApplicationPath = instance.IisApplicationName,
                    ApplicationPoolName = applicationPoolName,
                    WebsiteName = instance.WebSiteName,
                    VirtualPaths = new VirtualPathMap(new VirtualPath(string.Empty, targetPath)),
                    ApplicationPoolIdentityType = applicationPoolCredential != null
                        ? Microsoft.Web.Administration.ProcessModelIdentityType.SpecificUser
                        : Microsoft.Web.Administration.ProcessModelIdentityType.ApplicationPoolIdentity,
                    ApplicationPoolCredential = applicationPoolCredential,
                    AnonymousUserName = "IUSR",
                    SslFlagOption = sslRequired && !instance.ActivationStaging
                        ? SslFlagOptions.Ssl
                        : SslFlagOptions.None,
                    Use32BitAppPool = true,
                    StartAppPoolAfterModification = false,
                    LoadUserProfile = false,
                    SkipNtfsPermissionSetup = true,
                    Force = true,
                    DisableAppPoolRecycle = true,
                    DefaultDocuments = new[] { "default.asp" }
                };

                // Runs after all defaults are set, so an override can replace any of the values
                // above for each installer.
                SetAdditionalIisApplicationInstallerSettings(iisInstaller);
                // Indexer assignment, so an installer equal to an existing key replaces that entry
                // instead of throwing.
                iisInstallersCreated[iisInstaller] = instance;

                // Unmanaged instances still get an installer, but their site is left out of the
                // set that SetupIisLogging walks.
                if(!instance.Unmanaged)
                    _webSiteNames.Add(instance.WebSiteName);
            }

            // Exposed as a read-only dictionary; every later per-instance loop enumerates its
            // keys.
            IisInstallers = iisInstallersCreated;
            // Gives every configured Id a starting entry, so the |= updates in the Update*Tracking
            // methods and the HasFlag checks never meet a missing key for a configured instance.
            UpdateTracking = InitializeTrackingDictionary(configurationData.Instance);

            // The lazy factories run only when the properties below are first read, which is after
            // this constructor and the subclass constructor have finished.
            _ntfsPermissionsBuilder = new Lazy<NtfsPermissionsBuilderBase<TInstance>>(GetNtfsPermissionsBuilder);
            _registryUpdater = new Lazy<RegistryUpdaterBase<TInstance>>(GetRegistryUpdater);
        }

        /// <summary>
        /// A method to allow sub class to override this with additional IisApplicationInstaller settings if needed
        /// </summary>
        protected virtual void SetAdditionalIisApplicationInstallerSettings(IisApplicationInstaller settings)
        {
        }

        /// <summary>
        /// Create an instance update tracking dictionary where all the instances are mapped as id to "No Changes Required"
        /// </summary>
        /// <param name="instanceList">Instances to initialize the dictionary with</param>
        /// <returns>Dictionary of InstanceUpdateTracking values keyed by Instance Id</returns>
        IDictionary<int, InstanceUpdateTracking> InitializeTrackingDictionary(IEnumerable<TInstance> instanceList)
        {
            // Duplicate instance Ids collapse into one entry; this is harmless here because every
            // value starts as None.
            var dict = new Dictionary<int, InstanceUpdateTracking>();
            foreach(var instance in instanceList)
            {
                dict[instance.Id] = InstanceUpdateTracking.None;
            }
            return dict;
        }

        /// <summary>
        /// The first read calls GetNtfsPermissionsBuilder, and later reads return the same object.
        /// </summary>
        protected NtfsPermissionsBuilderBase<TInstance> NtfsPermissionsBuilder => _ntfsPermissionsBuilder.Value;

        protected RegistryUpdaterBase<TInstance> RegistryUpdater => _registryUpdater.Value;

        /// <summary>
        /// Flags only accumulate through |= in this class and are never cleared. The *NeedUpdate
        /// checks read them to skip a change already made in this run.
        /// </summary>
        protected IDictionary<int, InstanceUpdateTracking> UpdateTracking { get; }

        /// <summary>
        /// GetStatus uses this for the copy and delete of an invalid configuration file.
        /// </summary>
        protected virtual IObservableFileSystemOperations ObservableFileSystemOperations { get; }

        [Obsolete]
        protected string ConfigurationSettingsIniFilePath { get; }

        /// <summary>
        /// The package version given to the constructor; GetPreviousPackageVersion returns it for
        /// staging instances.
        /// </summary>
        public Version Version { get; }

        public string RootDrive { get; }

        /// <summary>
        /// True only when every installer has install data; with no instances, TrueForAll on the
        /// empty list returns true.
        /// </summary>
        public override bool HasInstallData => IisInstallers.Keys.ToList().TrueForAll(instance => instance.HasInstallData);

        /// <summary>
        /// Same rule as HasInstallData, applied to uninstall data.
        /// </summary>
        public override bool HasUninstallData => IisInstallers.Keys.ToList().TrueForAll(instance => instance.HasUninstallData);

        internal IReadOnlyDictionary<IisApplicationInstaller, TInstance> IisInstallers { get; }

        /// <summary>
        /// Filled by the subclass's LoadPreviousConfigurationData. The previous-instance lookups
        /// below return default when it or its Instance list is null.
        /// </summary>
        protected IWebCorpsConfigurationData<TInstance> PreviousConfigurationData { get; set; }

        protected IWebCorpsConfigurationData<TInstance> CurrentConfigurationData { get; set; }

        /// <summary>
        /// Has side effects: it loads PreviousConfigurationData, which the comparison helpers later
        /// depend on, and it may delete an invalid configuration file.
        /// </summary>
        protected override InstallationStatus GetStatus()
        {
            try
            {
                using (var progressActivity = GenerateProgressActivity($"Checking {ApplicationName} status", "Determining next steps"))
                {
                    progressActivity.SendProgressRecord("Retrieving current instances from the configuration settings file");
                    // Must run before ValidatePreviousConfigurationData, which checks the data
                    // this call just loaded.
                    LoadPreviousConfigurationData();
                    // On failed validation the stored file is backed up and removed rather than
                    // used.
                    if (!ValidatePreviousConfigurationData())
                    {
                        var configurationDataFile =
                            _instanceAndPathHelper.GetKuiperConfigurationFilePath();

                        // The backup always goes to the same file name in the backup directory, so
                        // a later invalid file replaces an earlier backup if the copy overwrites.
                        var backUpLocation = FileSystemOperations.CombinePath(
                            _instanceAndPathHelper.GetKuiperBackupDirectory(), "ConfigurationData.json");

                        using (SubscribeTo(ObservableFileSystemOperations))
                        {
                            // Copies before deleting, so the invalid contents survive at the
                            // backup path. The delete passes whatIf false because status checks
                            // take no WhatIf flag.
                            ObservableFileSystemOperations.CopyFile(configurationDataFile, backUpLocation);

                            ObservableFileSystemOperations.DeleteFile(configurationDataFile,
                                whatIf: false);
                        }

                        // Reloads so later comparisons use whatever the loader produces with the
                        // file gone, not the data that failed validation.
                        LoadPreviousConfigurationData();

                        OnWarning($"ConfigurationData.json was invalid. It has been deleted and moved to the back up at {backUpLocation}.");
                    }

                    // Collects one composite status per instance, in installer order.
                    var statusList = new List<InstallationStatus>();
                    foreach (var iisInstaller in IisInstallers.Keys)
                    {
                        var instance = IisInstallers[iisInstaller];

                        // Unmanaged instances count as Installed on the IIS side, so only
                        // their directory status affects the result.
                        InstallationStatus iisInstallerStatus = InstallationStatus.Installed;
                        // Only managed instances query IIS; an unmanaged instance keeps the
                        // Installed default, so its directory status alone decides its entry.
                        if (!instance.Unmanaged)
                        {
                            progressActivity.SendProgressRecord("Getting the status of IIS application " +
                                                                iisInstaller.WebsiteName + iisInstaller.ApplicationPath);

                            using (SubscribeTo(iisInstaller, progressActivity.ActivityId))
                            {
                                // Subscribing with the activity id ties the installer's progress
                                // records to this status activity.
                                iisInstallerStatus = iisInstaller.AsInstallable().GetStatus();
                            }
                        }

                        // Abstract, so each subclass decides what counts as a valid instance
                        // directory.
                        var directoryStatus = GetInstanceDirectoryStatus(instance);

                        // Staging instances ignore IIS state and report only their directory
                        // status. Other instances combine IIS and directory status through
                        // DeploymentHelper.
                        var compositeStatus = instance.ActivationStaging
                            ? directoryStatus
                            : DeploymentHelper.GetCompositeStatus(iisInstallerStatus, directoryStatus);

                        statusList.Add(compositeStatus);
                    }

                    // The package status is one composite built from all per-instance statuses.
                    return DeploymentHelper.GetCompositeStatus(statusList.ToArray());
                }
            }
            catch (Exception e)
            {
                // Any failure is reported and turned into Unknown instead of
                // propagating to the caller.
                OnDebug($"Get Status Exception: {e}");
                // After the debug log of the full exception, a knowledgebase error is raised, and
                // Unknown is returned instead of rethrowing.
                OnError(Knowledgebase.GetIisApplicationsStatusError<TIniSetting, TInstance>(e, this));
                return InstallationStatus.Unknown;
            }
        }

        /// <summary>
        /// Builds the message to send when KuiperTrackingFile values don't exist
        /// </summary>
        /// <param name="iisApplication">Name of the IIS Application</param>
        /// <param name="iisWebSite">Name of the IIS Web Site</param>
        /// <param name="packageVersion">The version</param>
        /// <param name="iniFilePath">The Ini File Path</param>
        /// <returns>Returns the error message string</returns>
        protected string BuildMissingIniSettingsMessage(string iisApplication, string iisWebSite, string packageVersion, string iniFilePath)
        {
            // Builds one line per value, swapping in a "could not be retrieved" sentence for a
            // null or empty value. For example, an empty iisWebSite gives "IIS Web Site could not
            // be retrieved."
            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.AppendLine("Tracking file location: " + iniFilePath);
            stringBuilder.AppendLine(string.IsNullOrEmpty(iisApplication) ? "IIS Application name could not be retrieved. " : $"IIS Application name found: { iisApplication }.");
            stringBuilder.AppendLine(string.IsNullOrEmpty(iisWebSite) ? "IIS Web Site could not be retrieved. " : $"IIS Web Site found: { iisWebSite }.");
            stringBuilder.AppendLine(string.IsNullOrEmpty(packageVersion) ? "Package Version could not be retrieved. " : $"Package Version found: { packageVersion }.");

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Errors are reported, not thrown, to the caller. The IOException handler must come before
        /// the general one so file problems get their own knowledgebase entry.
        /// </summary>
        protected override void InstallInternal(bool whatIf, bool isRepair)
        {
            try
            {
                using (var progressActivity = GenerateProgressActivity($"Configuring {ApplicationName} IIS Applications", "Determining next steps"))
                {
                    InstallIisApplications(progressActivity, whatIf, isRepair);
                }
            }
            catch (System.IO.IOException e)
            {
                OnDebug($"{e}");
                OnError(Knowledgebase.GetIisApplicationsInstallIOError<TIniSetting, TInstance>(e, this));
            }
            catch (Exception e)
            {
                OnDebug($"{e}");
                OnError(Knowledgebase.GetIisApplicationsInstallError<TIniSetting, TInstance>(e, this));
            }
        }

        private void InstallIisApplications(ProgressActivity parentProgress, bool whatIf, bool isRepair)
        {
            // The installation directory must already exist; this method never creates it.
            var installationDirectoryPath = _instanceAndPathHelper.GetInstallationDirectoryPath();

            // A missing directory raises an error and returns before any IIS change, so no
            // instance is touched.
            if (!System.IO.Directory.Exists(installationDirectoryPath))
            {
                var errorMessage = $"Kuiper cannot find \"{installationDirectoryPath}\". This could be caused by installing {ApplicationName} manually or deleting the folder mistakenly. Please delete the package from the group and deploy it again to reinstall the package.";
                OnError(Knowledgebase.GetPrimaryDirectoryNotFoundError<TIniSetting, TInstance>(new System.IO.IOException(errorMessage), this));
                return;
            }

            // Hook for a subclass to act once before any per-instance install; the base does
            // nothing.
            HandleAnyPreIisApplicationInstallerChanges(whatIf);

            // Installs one instance at a time in dictionary order, each with its installer's
            // events routed to the parent activity.
            foreach (var iisInstaller in IisInstallers.Keys)
            {
                var instance = GetInstance(iisInstaller);
                using (SubscribeTo(iisInstaller, parentProgress.ActivityId))
                {
                    InstallIisApplication(iisInstaller, instance, parentProgress, whatIf, isRepair);
                }
            }

            // Logging is set only in real runs, once per managed site collected in the
            // constructor.
            if (!whatIf)
            {
                SetupIisLogging();
            }
        }

        private void SetupIisLogging()
        {
            foreach (var website in _webSiteNames)
            {
                IisFunctions.SetIisLogging(website);
                OnVerbose($"IIS logging enabled for site {website}");
            }
        }

        /// <summary>
        /// A null or blank name only logs a verbose message and returns.
        /// </summary>
        protected void StopAppPool(string appPool)
        {
            if (string.IsNullOrWhiteSpace(appPool))
            {
                OnVerbose($"Unable to stop app pool due to empty app pool name");
                return;
            }

            OnVerbose($"Stopping the application pool {appPool}");
            // A new operations object is made per call, with IgnoreMissingApplicationPools set.
            var poolOperations = GetApplicationPoolOperations();
            using (SubscribeTo(poolOperations))
            {
                poolOperations.Stop(new List<string> {appPool}, true);
            }
        }

        protected void StartAppPool(string appPool)
        {
            if (string.IsNullOrWhiteSpace(appPool))
            {
                OnVerbose($"Unable to start app pool due to empty app pool name");
                return;
            }

            // Checks existence before starting, so a pool removed outside this code only logs a
            // verbose message.
            var poolOperations = GetApplicationPoolOperations();

            /*
             * Adding a check to see if the app pool exists. If it does not exists, then we should log a verbose message.
             * This typically happens when a healing is performed after deleting/removing the app pool.
             */
            if (!poolOperations.DoesApplicationPoolExist(appPool))
            {
                OnVerbose($"Unable to start app pool {appPool} as it does not exist");
                return;
            }

            OnVerbose($"Starting the application pool {appPool}");
            using (SubscribeTo(poolOperations))
            {
                poolOperations.Start(new List<string> {appPool});
            }
        }

        /// <summary>
        /// Returns a fresh object each call, configured to ignore missing pools.
        /// </summary>
        protected IApplicationPoolOperations GetApplicationPoolOperations()
        {
            var applicationPoolOperations = new ApplicationPoolOperations
            {
                IgnoreMissingApplicationPools = true
            };

            return applicationPoolOperations;
        }

        protected void UpdateDirectoryTracking(TInstance instance)
        {
            // The |= keeps flags set earlier in the run. An Id not added in the constructor throws
            // KeyNotFoundException, because the compound assignment reads the entry first.
            UpdateTracking[instance.Id] |= InstanceUpdateTracking.DirectoryUpdated;
        }

        protected void UpdateEnvironmentTracking(TInstance instance)
        {
            UpdateTracking[instance.Id] |= InstanceUpdateTracking.EpicEnvironmentUpdated;
        }

        protected void UpdateErrorLogDirectoryTracking(TInstance instance)
        {
            UpdateTracking[instance.Id] |= InstanceUpdateTracking.ErrorLogDirectoryPathUpdated;
        }

        protected void UpdateLoadBalancedHostNameTracking(TInstance instance)
        {
            UpdateTracking[instance.Id] |= InstanceUpdateTracking.LoadBalancedHostNameUpdated;
        }

        protected void UpdateThemeTracking(TInstance instance)
        {
            UpdateTracking[instance.Id] |= InstanceUpdateTracking.ThemeUpdated;
        }

        protected void UpdateTraceXTracking(TInstance instance)
        {
            UpdateTracking[instance.Id] |= InstanceUpdateTracking.TraceXUpdated;
        }

        /// <summary>
        /// Called once from InstallIisApplications after the directory check and before any
        /// per-instance install.
        /// </summary>
        protected virtual void HandleAnyPreIisApplicationInstallerChanges(bool whatIf)
        {
            //by default, do nothing.
        }

        /// <summary>
        /// When a previously known instance has a changed site or application name, the old
        /// application and pool are removed first, then the installer runs. Otherwise only the
        /// installer runs.
        /// </summary>
        protected void CreateOrUpdateIisApplication(IisApplicationInstaller iisInstaller, bool whatIf, bool isRepair)
        {
            var instance = GetInstance(iisInstaller);
            // Null or default when the previous data has no non-staging entry with this Id.
            var previousInstance = GetInstanceFromPreviousConfigData(instance.Id);

            //If IIS Web Application or Application needs to be updated then the existing IIS application needs to be removed before re-installing it (and the app pool tied to it)
            if (DoesInstancePreviouslyExist(instance)
                && (IisWebSiteNeedUpdate(instance, previousInstance) || IisApplicationNeedUpdate(instance, previousInstance)))
            {
                using (var serverClient = new Microsoft.Web.Administration.ServerManager())
                {
                    var iisWebSiteName = previousInstance?.WebSiteName;
                    var iisApplicationName = previousInstance?.IisApplicationName;
                    var iisAppPoolName = previousInstance?.IisApplicationName;

                    // A previous site name missing from IIS gives a null site, so the application
                    // lookup yields null and that removal is skipped.
                    var iisWebSite = serverClient.Sites[iisWebSiteName];
                    // IIS application paths start with a slash, so a previous name "App1" is
                    // looked up as "/App1".
                    var iisApplication = iisWebSite?.Applications["/" + iisApplicationName];
                    if (iisApplication != null)
                    {
                        iisWebSite.Applications.Remove(iisApplication);
                        // In WhatIf the removal is made only on this ServerManager's in-memory
                        // state and is never committed.
                        if (!whatIf)
                        {
                            serverClient.CommitChanges();
                        }

                        OnDebug($"Removed IIS application {iisApplicationName} from site {iisWebSiteName}");
                    }

                    // The pool is looked up by the previous IisApplicationName value and removed
                    // only if a pool with that name exists.
                    var iisApplicationPool = serverClient.ApplicationPools[iisAppPoolName];
                    if (iisApplicationPool != null)
                    {
                        serverClient.ApplicationPools.Remove(iisApplicationPool);
                        if (!whatIf)
                        {
                            serverClient.CommitChanges();
                        }

                        OnDebug($"Removed IIS application pool {iisAppPoolName}");
                    }
                }
            }

            // Installs with the current installer settings, whether or not anything was removed
            // above, and then logs the resulting status.
            var installationStatus = iisInstaller.AsInstallable().Install(whatIf, isRepair);
            LogInstallMessage(iisInstaller, installationStatus);
        }

        private void LogInstallMessage(IisApplicationInstaller iisInstaller, InstallationStatus installationStatus)
        {
            OnVerbose(string.Format(CultureInfo.CurrentCulture,
                $"Status of IIS application {iisInstaller.WebsiteName}{iisInstaller.ApplicationPath} after install: {installationStatus}"));

            // Maps the post-install status to a message level: Installed is verbose, differing or
            // broken is a repair warning, and anything else is a failure warning.
            switch (installationStatus)
            {
                // Different-configuration or broken results count as installed with a repair
                // warning. Any status other than Installed falls to the failure warning.
                case InstallationStatus.InstalledInDifferentConfiguration:
                case InstallationStatus.Broken:
                    OnWarning(string.Format(CultureInfo.CurrentCulture,
                        "IIS application " + iisInstaller.WebsiteName + iisInstaller.ApplicationPath +
                        " was installed, but is in an unexpected state. A repair may be required."));
                    break;
                case InstallationStatus.Installed:
                    OnVerbose(string.Format(CultureInfo.CurrentCulture,
                        "Installation of IIS application " + iisInstaller.WebsiteName + iisInstaller.ApplicationPath +
                        " was successful."));
                    break;
                default:
                    OnWarning(string.Format(CultureInfo.CurrentCulture, "Installation of IIS application " + iisInstaller.WebsiteName + iisInstaller.ApplicationPath + " failed."));
                    break;
            }
        }


        /// <summary>
        /// Marks both the application and the site as updated, so later IisApplicationNeedUpdate
        /// and IisWebSiteNeedUpdate calls for this instance return false.
        /// </summary>
        protected void UpdateIisTracking(IisApplicationInstaller iisInstaller)
        {
            var instance = GetInstance(iisInstaller);
            UpdateTracking[instance.Id] |= InstanceUpdateTracking.IisApplicationUpdated;
            UpdateTracking[instance.Id] |= InstanceUpdateTracking.IisWebSiteUpdated;
        }

        /// <summary>
        /// Same wrapper as InstallInternal: IOException and other failures go to separate
        /// knowledgebase errors and are not rethrown.
        /// </summary>
        protected override void UninstallInternal(bool whatIf)
        {
            try
            {
                using (var progressActivity = GenerateProgressActivity($"Removing {ApplicationName} IIS Applications", "Determining next steps"))
                {
                    UninstallIisApplications(progressActivity, whatIf);
                }
            }
            catch (System.IO.IOException e)
            {
                OnDebug($"{e}");
                OnError(Knowledgebase.GetIisApplicationsUninstallIOError<TIniSetting, TInstance>(e, this));
            }
            catch (Exception e)
            {
                OnDebug($"{e}");
                OnError(Knowledgebase.GetIisApplicationsUninstallError<TIniSetting, TInstance>(e, this));
            }
        }

        private void UninstallIisApplications(ProgressActivity parentProgress, bool whatIf)
        {
            // No directory check here, unlike install; each instance goes straight to the
            // subclass's UninstallIisApplication.
            OnDebug("Uninstall IIS App");
            foreach (var iisInstaller in IisInstallers.Keys)
            {
                var instance = GetInstance(iisInstaller);
                using (SubscribeTo(iisInstaller, parentProgress.ActivityId))
                {
                    UninstallIisApplication(iisInstaller, instance, parentProgress, whatIf);
                }
            }
        }

        /// <summary>
        /// Helper a subclass can call from UninstallIisApplication to remove the application
        /// through the installer and log the outcome.
        /// </summary>
        protected void UninstallWithIisApplicationInstaller(IisApplicationInstaller iisInstaller, ProgressActivity parentProgress, bool whatIf)
        {
            parentProgress.SendProgressRecord("Removing IIS application " + iisInstaller.WebsiteName + iisInstaller.ApplicationPath);
            var status = iisInstaller.AsInstallable().Uninstall(whatIf);
            LogUninstallMessage(iisInstaller, status);
        }

        private void LogUninstallMessage(IisApplicationInstaller installer, InstallationStatus status)
        {
            var appName = installer.ApplicationPath;
            OnVerbose(string.Format(CultureInfo.CurrentCulture,
                $"Status of IIS application {appName} after uninstall: {status}."));

            // Absent and IncompatibleButInstalled are reported as removed. The four installed-like
            // states warn that removal failed, and any other status warns that the state is
            // unknown.
            switch (status)
            {
                // IncompatibleButInstalled (unrelated content left) counts as a successful removal, like Absent.
                case InstallationStatus.Absent:
                case InstallationStatus.IncompatibleButInstalled:
                    OnVerbose(string.Format(CultureInfo.CurrentCulture, "IIS application " + appName + " removed successfully."));
                    break;

                case InstallationStatus.Installed:
                case InstallationStatus.InstalledInDifferentConfiguration:
                case InstallationStatus.Broken:
                case InstallationStatus.Incompatible:
                    OnWarning(string.Format(CultureInfo.CurrentCulture, "IIS application " + appName + " was not successfully removed."));
                    break;

                default:
                    OnWarning(string.Format(CultureInfo.CurrentCulture, "Unable to determine status of IIS application " + appName + "."));
                    break;
            }
        }

        /// <summary>
        /// Validates the current physical path and application pool are valid
        /// </summary>
        protected bool IisApplicationNeedUpdate(TInstance instance, TInstance previousInstance)
        {
            // With no previous entry, an update is needed unless this run already set the flag.
            if (!DoesInstancePreviouslyExist(instance)
                && !UpdateTracking[instance.Id].HasFlag(InstanceUpdateTracking.IisApplicationUpdated))
            {
                OnDebug($"No previous settings for Instance Id {instance.Id} found. Update is required.");
                return true;
            }

            // Case-insensitive comparison, so "App1" against "app1" counts as unchanged. A null
            // previous instance compares null with the current name and counts as changed.
            var valueChanged = !string.Equals(previousInstance?.IisApplicationName, instance.IisApplicationName,
                StringComparison.OrdinalIgnoreCase);
            LogChangeMessage(valueChanged,
                UpdateTracking[instance.Id].HasFlag(InstanceUpdateTracking.IisApplicationUpdated), instance.Id,
                "IIS Application", previousInstance?.IisApplicationName, instance.IisApplicationName);
            // Example: the name changed from "A" to "B" and the flag is unset, so this returns
            // true; after UpdateIisTracking sets the flag, the same inputs return false.
            return valueChanged && !UpdateTracking[instance.Id].HasFlag(InstanceUpdateTracking.IisApplicationUpdated);
        }

        /// <summary>
        /// Validates the current IIS Web Site is valid against the previous one.
        /// </summary>
        protected bool IisWebSiteNeedUpdate(TInstance instance, TInstance previousInstance)
        {
            // Same early return as the application check, gated on IisWebSiteUpdated instead.
            if (!DoesInstancePreviouslyExist(instance)
                && !UpdateTracking[instance.Id].HasFlag(InstanceUpdateTracking.IisWebSiteUpdated))
            {
                OnDebug($"No previous settings for Instance Id {instance.Id} found. Update is required.");
                return true;
            }

            // Web site names also compare case-insensitively; a null previous instance counts as
            // changed.
            var valueChanged = !string.Equals(previousInstance?.WebSiteName, instance.WebSiteName, StringComparison.OrdinalIgnoreCase);
            LogChangeMessage(valueChanged, UpdateTracking[instance.Id].HasFlag(InstanceUpdateTracking.IisWebSiteUpdated), instance.Id, "IIS Web Site", previousInstance?.WebSiteName, instance.WebSiteName);
            // True only when the site name differs and this run has not yet marked the site
            // updated.
            return valueChanged && !UpdateTracking[instance.Id].HasFlag(InstanceUpdateTracking.IisWebSiteUpdated);
        }

        /// <summary>
        /// Validates the package is the same version as what is installed
        /// </summary>
        /// <returns>Returns whether or not to update</returns>
        protected bool PackageNeedUpdate(TInstance instance, TInstance previousInstance)
        {
            // Gated on DirectoryUpdated, which UpdateDirectoryTracking sets after the package
            // files change.
            if (!DoesInstancePreviouslyExist(instance)
                && !UpdateTracking[instance.Id].HasFlag(InstanceUpdateTracking.DirectoryUpdated))
            {
                OnDebug($"No previous settings for Instance Id {instance.Id} found. Update is required.");
                return true;
            }

            // Equals with a null argument is false, so a missing previous instance counts as a
            // version change.
            var versionsNotEqual = !instance.FullVersion.Equals(previousInstance?.FullVersion);
            // The null-conditional chain yields null when previousInstance is null, which
            // LogChangeMessage prints as "Unknown".
            LogChangeMessage(versionsNotEqual, UpdateTracking[instance.Id].HasFlag(InstanceUpdateTracking.DirectoryUpdated), instance.Id, "package version", previousInstance?.FullVersion.ToString(), instance.FullVersion.ToString());
            return versionsNotEqual && !UpdateTracking[instance.Id].HasFlag(InstanceUpdateTracking.DirectoryUpdated);
        }

        /// <summary>
        /// Writes one of three debug messages: already updated in this run, changed but not yet
        /// updated, or unchanged.
        /// </summary>
        protected void LogChangeMessage(bool settingsChanged, bool updateCompleted, int instanceID, string setting, string previousSetting, string currentSetting)
        {
            // A null, empty or whitespace previous value is printed as "Unknown".
            var debugPreviousSetting = string.IsNullOrWhiteSpace(previousSetting) ? "Unknown" : previousSetting;

            if (settingsChanged)
            {
                if (updateCompleted)
                {
                    OnDebug($"Instance Id {instanceID} {setting} has been updated - Previous: {debugPreviousSetting}, Current: {currentSetting}");
                }
                else
                {
                    OnDebug($"Instance Id {instanceID} changed {setting} - Previous: {debugPreviousSetting}, Current: {currentSetting}");
                }
                return;
            }

            OnDebug($"Instance Id {instanceID} {setting} does not require a change - Previous: {debugPreviousSetting}, Current: {currentSetting}");
        }
        /// <summary>
        /// Checks to see if the instance previously existed 
        /// </summary>
        protected bool DoesInstancePreviouslyExist(TInstance instance)
        {
            // Relies on the lookup returning null or default when no non-staging previous entry
            // has this Id.
            return GetInstanceFromPreviousConfigData(instance.Id) != null;
        }

        /// <summary>
        /// Best attempt to get an Instance from the Previous Configuration Data
        /// </summary>
        protected TInstance GetInstanceFromPreviousConfigData(int instanceId)
        {
            // Both Any() and First() match only non-staging entries.
            // Otherwise it returns default(TInstance) when there is no data or no matching Id.
            if (PreviousConfigurationData?.Instance != null &&
                PreviousConfigurationData.Instance.Where(instance => instance.Id == instanceId && !instance.ActivationStaging).Any())
            {
                // With duplicate non-staging entries for one Id, the first in list order wins.
                return PreviousConfigurationData.Instance.Where(instance => instance.Id == instanceId && !instance.ActivationStaging).First();
            }

            // Also the result when PreviousConfigurationData is null or has no matching
            // non-staging entry.
            return default(TInstance);
        }

        /// <summary>
        /// Chooses the version to compare against for an instance.
        /// </summary>
        protected Version GetPreviousPackageVersion(TInstance instance, TInstance previousInstance)
        {
            // Staging instances return the current package Version, so a comparison against it
            // finds no change.
            if (instance.ActivationStaging)
            {
                //A missing instance on a staging machine indicates that the node was in staging but becomes active again. It should be treated as no change occurring.
                return Version;
            }

            if (previousInstance != null)
            {
                return previousInstance.FullVersion;
            }

            return new Version(0, 0, 0, 0);
        }

        protected TInstance GetInstance(IisApplicationInstaller iisInstaller)
        {
            // Throws KeyNotFoundException for an installer that was not built in the constructor.
            return IisInstallers[iisInstaller];
        }

        protected override string GetStringRepresentation()
        {
            // Text built from ApplicationName, so each subclass shows its own name.
            return $"Install IIS Applications for {ApplicationName}";
        }
    }
}
