/*
 * Checks and applies the post-install configuration of a web application deployment: the
 * environment configuration file, the ECF environment ID, dynamic compression, the session store
 * pipe name, SSL settings and the IIS allowSubDirConfig flag. GetPostInstallTasksStatus reads each
 * of these and reports Installed or InstalledInDifferentConfiguration, merged with the base
 * status, while PostInstallAsync writes the same settings and, in whatIf mode, logs without
 * writing. Both paths branch on IsNetCorePackage: classic installs edit the payload's web.config
 * and IIS, while .NET Core installs edit a NetCoreConfigurationDocument in the destination folder
 * and then recycle application pools. EnvironmentConfiguration with its Id, SessionStorePipeName
 * and NetCoreApplicationSettings are read by these steps, so the caller sets them before status or
 * install runs. PostUninstallAsync removes the event source named after the first service
 * installer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DorroRio.Shell.Deployment.KnowledgebaseEx;
using Epic.Release.Administration;
using Epic.Release.Administration.Service;
using Epic.Release.Administration.Web;
using Epic.Release.Communication.OperationalDatabase;
using Epic.Release.Data;
using Epic.Release.Deployment;
using Epic.Release.Deployment.Package;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Versioning;
using Epic.Release.Xml;
using Microsoft.Web.Administration;

namespace DorroRio.Shell.Deployment
{
    /// <summary>Package for deploying and monitoring an instance of Epic's hyperspace web.</summary>
    public sealed class HyperspaceWebPackage : DeploymentPackage
    {
        /// <summary>
        /// Created once in the constructor and shared by the read and write paths for
        /// allowSubDirConfig, each of which opens its own ServerManager around the call.
        /// </summary>
        private readonly IIisPathOperations _iisPathOperations;

        /// <summary>Initializes a deployment package for HyperspaceWeb</summary>
        public HyperspaceWebPackage()
            : base(ApplicationIdentifiers.HSWeb.ToString())
        {
            _iisPathOperations = new IisPathOperations();
        }

        /// <summary>The environment this installation is registered as on the organization's operational database.</summary>
        public OdbEnvironment EnvironmentConfiguration { get; set; }

        /// <summary>The name for the named pipe that ASP.NET sessions should transmit across to the Epic session store service.</summary>
        public string SessionStorePipeName { get; set; }

        /// <summary>The expanded trace log directory of the package's diagnostics setting (named in its trace errors).</summary>
        public string TraceLogDirectoryPath { get; set; }

        /// <summary>Gets whether or not to install package in .Net Core mode.</summary>
        public bool IsNetCorePackage { get; set; }

        /// <summary>Gets the .NET Core application settings to update.</summary>
        public ICollection<IWebConfigurationSetting<IXmlConfigurationDocument>> NetCoreApplicationSettings { get; set; }

        /// <summary>The name of the hyperspace web application as it appears in the web server software.</summary>
        internal string ApplicationName
        {
            get
            {
                // SingleOrDefault gives null when there is no IIS installer, which makes the name
                // null, and throws when there is more than one.
                IisApplicationInstaller foundationInstaller = IisInstallers.Values.SingleOrDefault();
                // Slashes are stripped from both ends, so an application path of "/HSWeb/" yields
                // "HSWeb".
                return foundationInstaller?.ApplicationPath.Trim("/".ToCharArray());
            }
        }

        /// <inheritdoc />
        /// <remarks>The EnvironmentConfiguration must have an id in order to supply install data.</remarks>
        public override bool HasInstallData => base.HasInstallData && HasEnvironmentId();

        /// <inheritdoc />
        /// <remarks>The EnvironmentConfiguration must have an id in order to supply uninstall data.</remarks>
        public override bool HasUninstallData => base.HasUninstallData && HasEnvironmentId();

        /// <summary>
        /// A null configuration or an empty Id both count as missing, which makes HasInstallData
        /// and HasUninstallData false even when the base class has data.
        /// </summary>
        private bool HasEnvironmentId()
        {
            return EnvironmentConfiguration != null && !string.IsNullOrEmpty(EnvironmentConfiguration.Id);
        }

        /// <summary>Indicates whether the specified installation was created using this package.</summary>
        /// <param name="payloadInstallation">Records the package files that were put in place by a prior installation.</param>
        /// <returns>True if the specified instance matches this package.</returns>
        protected override bool InstallationDataMatchesPackage(DeploymentPackagePayloadInstallation payloadInstallation)
        {
            // Payloads without a web application skip the environment check; otherwise only the
            // web.config ID and the presence of the env config file are compared, because
            // parseFileContent is false and the file's contents are not validated.
            bool payloadsMatch = payloadInstallation.WebApplication == null || AreEnvironmentConfigurationsSame(payloadInstallation, false);
            return payloadsMatch && base.InstallationDataMatchesPackage(payloadInstallation);
        }

        /// <inheritdoc />
        protected override InstallationStatus GetPostInstallTasksStatus(ProgressActivity progress)
        {
            DeploymentPackageInstallation ourInstallation;
            // Without a recorded installation no setting can be inspected, so the status is
            // Unknown and none of the checks below run.
            if (!TryGetInstallation(out ourInstallation))
            {
                return InstallationStatus.Unknown;
            }

            // Null when no payload has a web application; more than one such payload makes
            // SingleOrDefault throw.
            var webAppPayload = ourInstallation.Payloads.Where(payload => payload.WebApplication != null).SingleOrDefault();

            progress.SendProgressRecord("Checking environment configurations");

            // Passing true here also validates the env config file's contents against
            // EnvironmentConfiguration, which the match check at install-data time does not do.
            bool webEnvIdIsSet = AreEnvironmentConfigurationsSame(webAppPayload, true);

            progress.SendProgressRecord("Checking session store service configuration");

            // A blank pipe name means no session store is configured, so this check counts as
            // passed without touching the service config file.
            bool pipeNameIsSetForService = string.IsNullOrWhiteSpace(SessionStorePipeName) || CheckSessionStateProviderPipeNameForService();

            bool allowSubDirConfigIsSet = true;
            if (!IsNetCorePackage)
            {
                LogAllowSubDirProgress(progress);
                // IIS is only queried when web.config opts in with DisableSubDirConfig set to
                // true; otherwise, or with no web payload, allowSubDirConfig counts as correct.
                if (DoesWebConfigSupportAllowSubDirConfigFalse(webAppPayload))
                {
                    allowSubDirConfigIsSet = CheckAllowSubDirConfig();
                }
            }

            bool netCoreSettingsAreSet = true;
            if (IsNetCorePackage)
            {
                progress.SendProgressRecord("Checking .Net Core application settings");
                IReadOnlyDictionary<string, string> payloadsDestinationPaths = AggregatePackageInfo.GetWebApplicationPayloadDestinationPaths();
                // Single throws unless exactly one web application payload destination is
                // registered.
                string destinationPath = payloadsDestinationPaths.Single().Value;
                IXmlConfigurationDocument netCoreAppSettingsFile = new NetCoreConfigurationDocument(destinationPath);
                netCoreSettingsAreSet = CheckNetCoreApplicationSettings(netCoreAppSettingsFile, progress);
            }

            InstallationStatus currentStatus;
            // Every check must pass for Installed; one failure gives
            // InstalledInDifferentConfiguration, which GetCompositeStatus then merges with the
            // base class's post-install status.
            if (webEnvIdIsSet && pipeNameIsSetForService && allowSubDirConfigIsSet && netCoreSettingsAreSet)
            {
                currentStatus = InstallationStatus.Installed;
            }
            else
            {
                currentStatus = InstallationStatus.InstalledInDifferentConfiguration;
            }

            return DeploymentHelper.GetCompositeStatus(base.GetPostInstallTasksStatus(progress), currentStatus);
        }

        private void LogAllowSubDirProgress(ProgressActivity progress)
        {
            progress.SendProgressRecord("Checking allowSubDirConfig configuration");
        }

        private bool CheckAllowSubDirConfig()
        {
            // Null means IIS holds no explicit value, and both null and true fail because only an
            // explicit false is accepted.
            bool? allowSubDirConfig = GetAllowSubDirConfig();
            if (!allowSubDirConfig.HasValue)
            {
                OnVerbose("allowSubDirConfig is not set, but is expected to be false");
                return false;
            }

            if (allowSubDirConfig.Value)
            {
                OnVerbose("allowSubDirConfig is true, but is expected to be false");
                return false;
            }

            return true;
        }

        private bool CheckNetCoreApplicationSettings(IXmlConfigurationDocument configFile, ProgressActivity progress)
        {
            // Every setting is checked instead of stopping at the first failure, so each mismatch
            // is reported through its subscription.
            bool netCoreSettingsAreSet = true;

            foreach (IWebConfigurationSetting<IXmlConfigurationDocument> setting in NetCoreApplicationSettings)
            {
                using (SubscribeTo(setting))
                {
                    if (!setting.CheckConfiguration(configFile))
                    {
                        netCoreSettingsAreSet = false;
                    }
                }
            }

            IWebConfigurationSetting<IXmlConfigurationDocument> netCoreEnvSetting = new NetCoreEcfEnvironmentIdSetting(EnvironmentConfiguration.Id);
            using (SubscribeTo(netCoreEnvSetting))
            {
                // The check is called before the && so it still runs, and reports, when an earlier
                // setting already failed.
                netCoreSettingsAreSet = netCoreEnvSetting.CheckConfiguration(configFile) && netCoreSettingsAreSet;
            }

            netCoreSettingsAreSet = CheckNetCoreAllowSubDirConfig(configFile, progress) && netCoreSettingsAreSet;

            return netCoreSettingsAreSet;
        }

        private bool CheckNetCoreAllowSubDirConfig(IXmlConfigurationDocument configFile, ProgressActivity progress)
        {
            LogAllowSubDirProgress(progress);
            IWebConfigurationSetting<IXmlConfigurationDocument> netCoreDisableSubDirConfigSetting = new NetCoreDisableSubDirConfigSetting(true);
            using (SubscribeTo(netCoreDisableSubDirConfigSetting))
            {
                // When the document does not ask for subdirectory config to be disabled, IIS is
                // not consulted and the check passes.
                if (!netCoreDisableSubDirConfigSetting.CheckConfiguration(configFile))
                {
                    return true;
                }
            }

            // The document asks for it, so IIS must hold an explicit false.
            return CheckAllowSubDirConfig();
        }

        private bool CheckSessionStateProviderPipeNameForService()
        {
            // The updater targets EpicSessionStore.exe.config beside the first service installer's
            // binary, as built by CreateEpicSessionStorePipeNameUpdater.
            var pipeNameUpdater = CreateEpicSessionStorePipeNameUpdater();
            using (SubscribeTo(pipeNameUpdater))
            {
                return pipeNameUpdater.IsPipeNameSet();
            }
        }

        /// <inheritdoc />
        protected override async Task PostInstallAsync(ProgressActivity parentProgress, bool whatIf, bool isRepair)
        {
            try
            {
                using (ProgressActivity progress = GenerateProgressActivity("Setting up ECF and Tracing", "Editing configuration", parentProgress))
                {
                    DeploymentPackageInstallation ourInstallation;
                    // In whatIf mode the steps continue even without an installation;
                    // ourInstallation may then be null, and each later step that uses it either
                    // returns on whatIf first or, for SSL, is skipped by a null check.
                    if (!TryGetInstallation(out ourInstallation) && !whatIf)
                    {
                        OnWarning("The installation is not in a valid state. Cannot edit configuration.");
                        return;
                    }

                    IReadOnlyDictionary<string, string> payloadsDestinationPaths = AggregatePackageInfo.GetWebApplicationPayloadDestinationPaths();
                    string destinationPath = payloadsDestinationPaths.Single().Value;

                    // Cleanup keeps only the file named for the current Id, so running it before
                    // the update never removes the file about to be validated or merged.
                    CleanUpExtraEnvConfigFiles(destinationPath, whatIf);

                    UpdateEnvConfigFile(destinationPath, whatIf);

                    SetDynamicCompressionSetting(ourInstallation, whatIf);

                    // No pipe name means no session store service to point at, so its config file
                    // is left untouched.
                    if (!string.IsNullOrWhiteSpace(SessionStorePipeName))
                    {
                        SetSessionStateProviderPipeNameForService(whatIf);
                    }

                    if (IsNetCorePackage)
                    {
                        IXmlConfigurationDocument netCoreAppSettingsFile = new NetCoreConfigurationDocument(destinationPath);
                        SetEcfEnvironmentForNetCoreWebApplication(ourInstallation, netCoreAppSettingsFile, whatIf);
                        SetNetCoreApplicationConfiguration(netCoreAppSettingsFile, whatIf);
                        SetAllowSubDirConfigFalse(netCoreAppSettingsFile, whatIf);
                        // Pools are recycled after all .NET Core config writes, so the running
                        // application is restarted after the changes have been written.
                        RecycleApplicationPools(whatIf);
                    }
                    else
                    {
                        if (ourInstallation != null)
                        {
                            // SSL settings need the installation's web payload, so they are
                            // skipped when a whatIf run has no installation.
                            SetSslSettings(ourInstallation, whatIf, progress);
                        }
                        SetEcfEnvironmentForWebApplication(ourInstallation, whatIf);
                        SetAllowSubDirConfigFalse(ourInstallation, whatIf);
                    }
                }
            }
            catch (AggregateException ae)
            {
                // Handle passes each inner exception to the handler, which returns true, so all
                // are reported as errors and none is rethrown.
                ae.Handle(HandleHSWebPostInstallExceptions);
            }
            catch (Exception exception)
            {
                // Any other failure is reported the same way; the remaining steps in the try block
                // are skipped, but the base post-install step below still runs.
                HandleHSWebPostInstallExceptions(exception);
            }

            await base.PostInstallAsync(parentProgress, whatIf, isRepair);
        }

        private void RecycleApplicationPools(bool whatIf)
        {
            // A whatIf run neither lists nor recycles pools.
            if (whatIf)
            {
                // Nothing to do.
                return;
            }

            HashSet<string> applicationPoolNames = GetApplicationPoolNames();
            // Nothing is recycled or logged when no pool names are found.
            if (applicationPoolNames.Count > 0)
            {
                // The message switches between singular and plural based on how many pools are
                // recycled.
                OnVerbose("Ensuring related application " + (applicationPoolNames.Count > 1 ? "pools are" : "pool is") + " recycled: " +
                                        string.Join(",", applicationPoolNames));

                ApplicationPoolOperations.Recycle(applicationPoolNames);
            }
        }

        private void SetNetCoreApplicationConfiguration(IXmlConfigurationDocument configFile, bool whatIf)
        {
            // Each configured setting writes into the same document inside its own subscription
            // scope.
            foreach (var setting in NetCoreApplicationSettings)
            {
                using (SubscribeTo(setting))
                {
                    setting.SetConfiguration(configFile, String.Empty, whatIf);
                }
            }
        }

        private void CleanUpExtraEnvConfigFiles(string destinationPath, bool whatIf)
        {
            // Looks only at the top level of the Config folder; if that folder does not exist,
            // enumeration throws and PostInstallAsync reports it as an unexpected error.
            DirectoryInfo envConfigDir = new DirectoryInfo(FileSystemOperations.CombinePath(destinationPath, "Config"));
            foreach (FileInfo configFile in envConfigDir.EnumerateFiles("*.env.config", SearchOption.TopDirectoryOnly))
            {
                // The comparison ignores case, so with Id "PRD" the file "prd.env.config" is kept
                // while "TST.env.config" is deleted.
                if (!configFile.Name.Equals(EnvironmentConfiguration.Id + ".env.config", StringComparison.OrdinalIgnoreCase))
                {
                    OnVerbose("Deleting extraneous environment configuration file " + configFile.FullName);
                    // In whatIf mode the deletion is only logged; a failed delete is a warning,
                    // not an error, and the loop moves on.
                    if (!whatIf && !FileSystemOperations.RobustDeleteFile(configFile.FullName))
                    {
                        OnWarning("Unable to delete extra environment configuration file " + configFile.Name +
                                  ". It may need to be removed manually for the application to function.");
                    }
                }
            }
        }

        private void UpdateEnvConfigFile(string destinationPath, bool whatIf)
        {
            string envConfigPath = FileSystemOperations.CombinePath(destinationPath, "Config", EnvironmentConfiguration.Id + ".env.config");
            OnVerbose("Validating content of the environment configuration file " + envConfigPath + ".");
            try
            {
                // The file is rewritten only when it is missing or ValidateEnvironmentExist finds
                // its contents out of line with EnvironmentConfiguration.
                if (File.Exists(envConfigPath) && OdbEnvironment.ValidateEnvironmentExist(envConfigPath, EnvironmentConfiguration))
                {
                    OnVerbose("The environment configuration is already up to date, no changes have been made.");
                }
                else
                {
                    OnVerbose("Updating environment configuration at " + envConfigPath + ".");
                    if (!whatIf)
                    {
                        OdbEnvironment.MergeEnvironment(envConfigPath, EnvironmentConfiguration, null);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are reported as errors but not rethrown, so the following post-install
                // steps still run.
                OnError(new HSWebSaveEnvConfigErrorData(ex, this));
                OnDebug(ex);
            }
        }

        private void SetEcfEnvironmentForWebApplication(DeploymentPackageInstallation ourInstallation, bool whatIf)
        {
            OnVerbose("Setting ECF environment ID in web.config to " + EnvironmentConfiguration.Id);
            if (!whatIf)
            {
                try
                {
                    // Outside whatIf, the early return in PostInstallAsync guarantees
                    // ourInstallation is not null here.
                    foreach (var payload in ourInstallation.Payloads)
                    {
                        if (payload.WebApplication != null)
                        {
                            var xmlWebConfig = (XmlConfigurationDocument)payload.WebApplication.WebConfig;
                            xmlWebConfig.SetElementAttribute("configuration/appSettings/add[@key=\"EcfEnvironmentId\"]", "value",
                                EnvironmentConfiguration.Id);
                        }
                    }
                    // One commit after the loop saves the web.config edits for every web payload.
                    ourInstallation.Commit();
                }
                catch (Exception ex)
                {
                    OnError(new HSWebEnvIdSettingFailedErrorData(ex, this));
                    OnDebug(ex);
                }
            }
        }

        private void SetEcfEnvironmentForNetCoreWebApplication(DeploymentPackageInstallation ourInstallation, IXmlConfigurationDocument appSettingsDocument, bool whatIf)
        {
            OnVerbose("Setting ECF environment ID in HyperspaceWeb.dll.config to " + EnvironmentConfiguration.Id);
            if (!whatIf)
            {
                try
                {
                    // Each web application payload writes the same Id into the one document passed
                    // in.
                    foreach (var payload in ourInstallation.Payloads)
                    {
                        if (payload.WebApplication != null)
                        {
                            WebConfigurationAppSetting<IXmlConfigurationDocument> setting = new NetCoreEcfEnvironmentIdSetting(EnvironmentConfiguration.Id);
                            using (SubscribeTo(setting))
                            {
                                setting.SetConfiguration(appSettingsDocument, whatIf);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    OnError(new HSWebEnvIdSettingFailedErrorData(ex, this));
                    OnDebug(ex);
                }
            }
        }

        private void SetSslSettings(DeploymentPackageInstallation ourInstallation, bool whatIf, ProgressActivity progress)
        {
            // Single throws unless the installation has exactly one web application payload.
            ExtendedSslConfiguration sslConfig = new ExtendedSslConfiguration(ApplicationName, ourInstallation.Payloads.Where(payload => payload.WebApplication != null).Single());
            using (SubscribeTo(sslConfig, progress.ActivityId))
            {
                // Single throws unless exactly one IIS installer exists. HTTPS is required only
                // when its SSL flag is Ssl.
                bool requireHttps = this.IisInstallers.Values.Single().SslFlagOption == SslFlagOptions.Ssl;

                // The WCF web HTTP binding is only updated when the installer's major version is
                // 78; the authentication service below is updated in every case.
                if (InstallerVersion.Version.Major == 78)
                {
                    sslConfig.SetWcfWebHttpBindingSsl(requireHttps, whatIf);
                }

                sslConfig.SetAuthenticationServiceSsl(requireHttps, whatIf);
            }
        }

        private void SetDynamicCompressionSetting(DeploymentPackageInstallation ourInstallation, bool whatIf)
        {
            OnVerbose("Setting doDynamicCompression in web.config to true");
            if (!whatIf)
            {
                try
                {
                    // Every web application payload gets urlCompression
                    // doDynamicCompression="true", saved by a single commit after the loop.
                    foreach (var payload in ourInstallation.Payloads)
                    {
                        if (payload.WebApplication != null)
                        {
                            var xmlWebConfig = (XmlConfigurationDocument)payload.WebApplication.WebConfig;
                            xmlWebConfig.SetElementAttribute("configuration/system.webServer/urlCompression", "doDynamicCompression", "true");
                        }
                    }
                    ourInstallation.Commit();
                }
                catch (Exception ex)
                {
                    // Unlike the environment ID, a compression failure is only a warning.
                    OnWarning("Setting doDynamicCompression in web.config failed: " + ex.Message);
                    OnDebug(ex);
                }
            }
        }

        private void SetSessionStateProviderPipeNameForService(bool whatIf)
        {
            var pipeNameUpdater = CreateEpicSessionStorePipeNameUpdater();
            using (SubscribeTo(pipeNameUpdater))
            {
                pipeNameUpdater.SetPipeName(whatIf);
            }
        }

        private EpicSessionStorePipeNameUpdater CreateEpicSessionStorePipeNameUpdater()
        {
            const string sessionStoreConfigFile = "EpicSessionStore.exe.config";
            // First throws when there are no service installers, so this is only reached with at
            // least one.
            var serviceImagePath = ServiceInstallers.Values.First().Path;
            // The config file lives in the same directory as the service binary
            var serviceFileInfo = new FileInfo(serviceImagePath);
            // A service binary at C:\Svc\EpicSessionStore.exe gives
            // C:\Svc\EpicSessionStore.exe.config.
            return new EpicSessionStorePipeNameUpdater(SessionStorePipeName, FileSystemOperations.CombinePath(serviceFileInfo.DirectoryName, sessionStoreConfigFile));
        }

        private bool DoesWebConfigSupportAllowSubDirConfigFalse(DeploymentPackagePayloadInstallation webApplicationPayloadInstallation)
        {
            if (webApplicationPayloadInstallation == null)
            {
                return false;
            }

            var webConfig = (XmlConfigurationDocument)webApplicationPayloadInstallation.WebApplication.WebConfig;
            // Reads the DisableSubDirConfig appSetting; a missing key or an unparsable value
            // returns false from the TryParse check below.
            string disableSubDirConfigValue = webConfig.GetElementAttribute("configuration/appSettings/add[@key='DisableSubDirConfig']", "value");
            bool disableSubDirConfig;
            if (!bool.TryParse(disableSubDirConfigValue, out disableSubDirConfig))
            {
                return false;
            }

            // bool.TryParse ignores case, so "True" and "true" both turn the IIS allowSubDirConfig
            // handling on.
            return disableSubDirConfig;
        }

        private bool? GetAllowSubDirConfig()
        {
            // Single throws unless exactly one IIS installer exists; its website name and
            // application path locate the IIS application.
            IisApplicationInstaller webApplicationInstaller = IisInstallers.Values.Single();
            using (var iis = new ServerManager())
            {
                using (SubscribeTo(_iisPathOperations))
                {
                    return _iisPathOperations.GetAllowSubDirConfig(iis, webApplicationInstaller.WebsiteName, webApplicationInstaller.ApplicationPath);
                }
            }
        }

        private void SetAllowSubDirConfigFalse(DeploymentPackageInstallation ourInstallation, bool whatIf)
        {
            if (whatIf)
            {
                return;
            }

            // The classic path reads the opt-in from the web payload's web.config before changing
            // IIS.
            var webApplicationPayloadInstallation = ourInstallation.Payloads.SingleOrDefault(payload => payload.WebApplication != null);
            if (DoesWebConfigSupportAllowSubDirConfigFalse(webApplicationPayloadInstallation))
            {
                SetAllowSubDirConfigToFalse();
            }
        }

        private void SetAllowSubDirConfigFalse(IXmlConfigurationDocument appSettingsDocument, bool whatIf)
        {
            if (whatIf)
            {
                return;
            }

            IWebConfigurationSetting<IXmlConfigurationDocument> setting = new NetCoreDisableSubDirConfigSetting(true);
            using (SubscribeTo(setting))
            {
                // The .NET Core path reads the opt-in from its config document, passing when the
                // document holds DisableSubDirConfig set to true.
                if (setting.CheckConfiguration(appSettingsDocument))
                {
                    SetAllowSubDirConfigToFalse();
                }
            }
        }

        private void SetAllowSubDirConfigToFalse()
        {
            OnVerbose("Setting allowSubDirConfig to false");

            IisApplicationInstaller webApplicationInstaller = IisInstallers.Values.Single();
            using (var iis = new ServerManager())
            {
                using (SubscribeTo(_iisPathOperations))
                {
                    _iisPathOperations.SetAllowSubDirConfig(iis, webApplicationInstaller.WebsiteName, webApplicationInstaller.ApplicationPath,
                        false);
                    // Without CommitChanges the ServerManager edit would be discarded when it is
                    // disposed.
                    iis.CommitChanges();
                }
            }
        }

        private bool HandleHSWebPostInstallExceptions(Exception ex)
        {
            OnError(new UnexpectedHSWebPostInstallErrorData(ex, this));
            OnDebug(ex);

            // Returning true lets AggregateException.Handle treat every inner exception as
            // handled.
            return true;
        }

        /// <inheritdoc />
        protected override MessageEventArgs<ErrorData> MissingPackageInfoError()
        {
            return new MessageEventArgs<ErrorData>(new HSWebDepPkgMissingInfoForStatusErrorData(this));
        }

        private bool AreEnvironmentConfigurationsSame(DeploymentPackagePayloadInstallation payloadInstallation, bool parseFileContent)
        {
            if (!IsNetCorePackage)
            {
                string webEnvironmentId;
                try
                {
                    var hsWebWebConfig = (XmlConfigurationDocument)payloadInstallation.WebApplication.WebConfig;

                    // The classic web.config holds the ID in appSettings under EcfEnvironmentId;
                    // .NET Core installs skip this comparison.
                    webEnvironmentId = hsWebWebConfig.GetElementAttribute("configuration/appSettings/add[@key=\"EcfEnvironmentId\"]", "value");
                }
                catch (Exception)
                {
                    // A failed read leaves an empty ID, which fails the comparison below for any
                    // non-empty environment Id.
                    webEnvironmentId = "";
                    OnVerbose("Unable to retrieve the EcfEnvironmentId attribute from the web.config.");
                }

                // The IDs are compared ordinally, ignoring case, so "prd" matches "PRD".
                if (!StringComparer.OrdinalIgnoreCase.Equals(EnvironmentConfiguration.Id, webEnvironmentId))
                {
                    return false;
                }
            }

            IReadOnlyDictionary<string, string> payloadsDestinationPaths = AggregatePackageInfo.GetWebApplicationPayloadDestinationPaths();
            string destinationPath = payloadsDestinationPaths.Single().Value;
            string envConfigFile = FileSystemOperations.CombinePath(destinationPath, "Config", EnvironmentConfiguration.Id + ".env.config");
            // A missing env config file fails the match whether or not its contents would have
            // been checked.
            if (!File.Exists(envConfigFile))
            {
                OnVerbose(EnvironmentConfiguration.Id + ".env.config does not exist.");
                return false;
            }

            try
            {
                if (parseFileContent && !OdbEnvironment.ValidateEnvironmentExist(envConfigFile, EnvironmentConfiguration))
                {
                    OnVerbose("Locally defined " + EnvironmentConfiguration.Id + ".env.config has differences for logical environment " +
                              EnvironmentConfiguration.Id + ".");
                    return false;
                }
            }
            catch (Exception)
            {
                // A validation error counts as a mismatch rather than propagating to the caller.
                return false;
            }

            return true;
        }

        /// <inheritdoc />
        protected override async Task PostUninstallAsync(ProgressActivity progress, bool whatIf)
        {
            // Yielding makes the rest of the method run after the caller has already received the
            // task.
            await Task.Yield();

            if (ServiceInstallers != null && ServiceInstallers.Any())
            {
                // The event source is named after the first service installer and is only deleted
                // when it exists and this is not a whatIf run.
                string eventSourceName = ServiceInstallers.Values.First().Name;
                if (EventLog.SourceExists(eventSourceName))
                {
                    OnVerbose("Removing event source " + eventSourceName);
                    if (!whatIf)
                    {
                        EventLog.DeleteEventSource(eventSourceName);
                    }
                }
            }
        }
    }
}
