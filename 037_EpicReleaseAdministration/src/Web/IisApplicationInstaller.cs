using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Security.AccessControl;
using System.Threading;
using System.Xml.Linq;
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Security;
using Microsoft.Web.Administration;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    ///     Object that supports installation of a website application on any IIS version and configuration
    /// </summary>
    public class IisApplicationInstaller : InstallablePackageBase, IIisApplicationInstaller, IIisApplicationInstallerSettingsWithPSCredential
    {
        /// <summary>
        /// Default daily recycle time used for application pools. Value is held in Hours.
        /// </summary>
        public const int DefaultAppPoolRecycleHour = 2;

        /// <summary>
        ///     Flag that indicates potential installation incompatibility between the machine state and the desired state
        /// </summary>
        private bool _canInstall;

        private readonly FilePermissionOperations _filePermissionOperations;
        private readonly IIisPathOperations _iisPathOperations;
        private readonly IApplicationPoolOperations _appPoolOperations;

        /// <summary>
        /// Starts at the site root, which GetStatus rejects, so ApplicationPath must be set before
        /// install.
        /// </summary>
        private string _applicationPath = "/";

        private readonly List<IWebConfigurationSetting<IWebConfigurationDocument>> _webConfigurationSettings = new List<IWebConfigurationSetting<IWebConfigurationDocument>>();

        /// <summary>
        ///     Constructor
        /// </summary>
        public IisApplicationInstaller()
        {
            _filePermissionOperations = new FilePermissionOperations();
            _iisPathOperations = new IisPathOperations();
            _appPoolOperations = new ApplicationPoolOperations();
        }

        // IIS App configuration

        /// <summary>
        ///     Identity for the app pool to run under.
        /// </summary>
        public ProcessModelIdentityType ApplicationPoolIdentityType { get; set; } = ProcessModelIdentityType.ApplicationPoolIdentity;

        /// <summary>
        ///     Name of the website to deploy under
        /// </summary>
        public string WebsiteName { get; set; }

        /// <summary>
        ///     Path of the application to configure within the selected website. Must be a valid path.
        /// </summary>
        public string ApplicationPath
        {
            get { return _applicationPath; }
            set
            {
                _applicationPath = IisFunctions.EnsureValidPathString(value);

                // Everything after the leading slash becomes the name: "/app" gives "app". "/"
                // gives an empty string and "/app/sub" contains a slash, so both leave
                // ApplicationName null.
                string name = _applicationPath.Substring(1);
                if (string.IsNullOrEmpty(name) || name.Contains("/"))
                {
                    // We can't deploy to "/" (the root of the site, it doesn't make sense to have a nested application path, and no longer can have virtual directories.
                    ApplicationName = null;
                    return;
                }

                ApplicationName = name;
            }
        }

        /// <summary>
        ///     <para>DEPRECATED. Please use <see cref="ApplicationPath"/> instead.</para>
        ///     Name excluding the leading slash of the application to configure. Set only via <see cref="ApplicationPath"/>.
        /// </summary>
        [Obsolete("Use ApplicationPath instead.")]
        public string ApplicationName { get; private set; }

        /// <summary>
        ///     Name of the application pool to use for this application
        /// </summary>
        public string ApplicationPoolName { get; set; }

        /// <summary>
        ///     Virtual paths to create for this application.
        /// </summary>
        public VirtualPathMap VirtualPaths { get; set; }

        /// <summary>
        ///     Default documents to set as valid for this application. Optional.
        /// </summary>
        public IReadOnlyList<string> DefaultDocuments { get; set; }

        /// <summary>
        ///     Paths that will be protected by Basic Authentication. Must be relative paths (start with "/")
        /// </summary>
        public IReadOnlyList<string> BasicAuthPaths { get; set; }

        /// <summary>
        ///     Custom headers that will be set for the application. Key is the header name, and value is the header value.
        /// </summary>
        public IReadOnlyDictionary<string, string> CustomHeaders { get; set; }

        /// <summary>
        ///     If specified, use the username and password to set the application pool credentials
        /// </summary>
        public PSCredential ApplicationPoolCredential { get; set; }

        /// <summary>
        ///     If specified, set the anonymous username for the application
        /// </summary>
        public string AnonymousUserName { get; set; }

        /// <summary>
        ///     If required, require SSL access to this application
        /// </summary>
        public SslFlagOptions SslFlagOption { get; set; }

        /// <summary>
        ///     Flag used to enable 32 bit support. By default 64 bit is enabled.
        /// </summary>
        public bool Use32BitAppPool { get; set; }

        /// <summary>
        ///     If set, force a fresh install and configuration of the application, removing all matching existing IIS data first
        /// </summary>
        public bool Force { get; set; }

        /// <summary>
        ///     If set, skip setting up NTFS permissions for the physical path to the application.
        /// </summary>
        public bool SkipNtfsPermissionSetup { get; set; }

        /// <summary>
        ///     If set, the application pool will not be configured to recycle daily.
        /// </summary>
        public bool DisableAppPoolRecycle { get; set; }

        /// <summary>
        ///     If set, the application pool will recycle when it hits this memory limit. Ignored when
        ///     DisableAppPoolRecycle is set.
        /// </summary>
        public int? ApplicationPoolPrivateMemoryLimitKB { get; set; }

        /// <summary>
        ///     Rapid fail protection max crashes which if there are more the app pool will stop. Zero will never stop the app pool.
        /// </summary>
        public int? ApplicationPoolRapidFailProtectionMaxCrashes { get; set; }

        /// <summary>
        ///     Controls whether changes will be made to the app pool or not.
        ///     If true, no changes happen to the application pool. The assumption is that it exists already with the right configuration in all respects, period.
        /// </summary>
        internal bool SuppressAppPoolChanges { get; set; }

        /// <summary>
        ///     Controls whether the application pool will be started after the application pool has been modified and it's not already running.
        /// </summary>
        public bool StartAppPoolAfterModification { get; set; } = true;

        /// <summary>
        ///     Loads user profile into the worker process associated with the application pool.
        /// </summary>
        public bool LoadUserProfile { get; set; } = true;

        /// <summary>
        /// Configuration settings affecting the application web.config.
        /// </summary>
        public IList<IWebConfigurationSetting<IWebConfigurationDocument>> WebConfigurationSettings
        {
            get { return _webConfigurationSettings; }
        }

        IReadOnlyList<IWebConfigurationSetting<IWebConfigurationDocument>> IIisApplicationInstallerGeneralSettings.WebConfigurationSettings
        {
            get { return _webConfigurationSettings; }
        }

        /// <summary>
        /// Content handler for physical web path, including web.config files
        /// </summary>
        public IContentHandler ContentHandler { get; set; }

        /// <summary>
        /// Settings related to authentication at the web application level
        /// </summary>
        public IAuthenticationSettings AuthenticationSettings { get; set; }

        /// <summary>
        /// What time of day in an hour value to recycle the IIS App Pool
        /// </summary>
        public int AppPoolRecycleTime { get; set; } = 2;

        /// <summary>
        /// Allows subdirectories to have their own web.config file. Set to null preserve the existing value or to make no changes.
        /// </summary>
        public bool? AllowSubDirConfig { get; set; }

        /// <summary>
        /// Ignores any diferentces between the physical path collection and the specified application pool so that they may be manually setup.
        /// This is only used prior to installing the iis stage.
        /// </summary>
        public bool IgnorePhysicalPathAndAppPoolDifferences { get; set; }

        /// <summary>
        /// Has key values in it for the installation to run
        /// </summary>
        public override bool HasInstallData
        {
            get
            {
                // Install needs a pool, a site and a root "/" entry in VirtualPaths, and every
                // entry must name a physical path. A single empty physical path disables install.
                if (string.IsNullOrEmpty(ApplicationPoolName)
                    || string.IsNullOrEmpty(WebsiteName)
                    || VirtualPaths == null
                    || !VirtualPaths.Contains("/")
                    || !VirtualPaths.All(vp => !string.IsNullOrEmpty(vp.PhysicalPath)))
                {
                    return false;
                }

                // With the ignore flag set nothing is installed, even when all data is present.
                return !IgnorePhysicalPathAndAppPoolDifferences;
            }
        }

        /// <summary>
        /// Application installer always has at least a root configured to be able to provide this
        /// </summary>
        public override bool HasUninstallData
        {
            get 
            { 
                // Unlike install, uninstall needs no physical paths, only enough to find the
                // application and its pool.
                return !string.IsNullOrEmpty(ApplicationPoolName) 
                    && !string.IsNullOrEmpty(WebsiteName) 
                    && VirtualPaths != null 
                    && VirtualPaths.Contains("/"); 
            }
        }

        #region Status Getter

        /// <summary>
        ///     Get the current status of the IIS application and return true if it differs from the state directed by the
        ///     instantiation of this object's properties.
        /// </summary>
        /// <returns>
        ///     Returns the current status of the IIS application
        /// </returns>
        ///
        protected override InstallationStatus GetStatus()
        {
            // Result precedence from the checks below: Error for bad input or an exception, then
            // Incompatible, then Absent (missing virtual directory, mismatched physical path or
            // missing default document), then InDifferentConfiguration, else Present.
            _canInstall = true;

            try
            {
                if (string.IsNullOrEmpty(ApplicationPoolName) || string.IsNullOrEmpty(WebsiteName))
                {
                    OnError(Knowledgebase.GetIisAppPoolOrWebSiteEmpty(this));
                    _canInstall = false;
                    return InstallationStatus.Error;
                }

                // Validated before IIS is opened, so a bad name never reaches ServerManager
                // lookups.
                if (!ApplicationPoolName.IsValidAppPoolName())
                {
                    OnError(Knowledgebase.GetInvalidIisAppPoolName(ApplicationPoolName, this));
                    _canInstall = false;
                    return InstallationStatus.Error;
                }

                using (ServerManager serverManager = new ServerManager())
                using (var activity = GenerateProgressActivity("Getting status of application " + _applicationPath, "Retrieving IIS records"))
                {
                    Site webSite;
                    Application application;
                    Dictionary<string, VirtualDirectory> virtualDirectories;
                    ApplicationPool applicationPool;

                    GetWebApplicationData(serverManager, out webSite, out application, out virtualDirectories, out applicationPool);

                    bool isIncompatible = false;
                    bool isInDifferentConfig = false;

                    activity.SendProgressRecord("Checking site " + WebsiteName);

                    // Check the web site is present
                    if (webSite == null)
                    {
                        OnError(IisApplicationHelper.GetIisWebSiteNotFoundError(WebsiteName, this));
                        _canInstall = false;
                        return InstallationStatus.Incompatible; // Fail because we cannot install it, the website is not there and we don't install that
                    }

                    // Only an explicit Ssl request needs an HTTPS binding; NoSsl and Skip pass
                    // here.
                    if (SslFlagOption == SslFlagOptions.Ssl && !IisFunctions.SiteAllowsSsl(webSite))
                    {
                        OnError(Knowledgebase.GetIisNoHttpsBinding(this));
                        // This blocks install without returning Incompatible. The status can then
                        // read InDifferentConfiguration while InstallInternal still refuses to
                        // run.
                        _canInstall = false;
                        isInDifferentConfig = true;
                    }
                    // Check the app pools

                    if (ApplicationPoolCredential != null && ApplicationPoolIdentityType != ProcessModelIdentityType.SpecificUser)
                    {
                        // CreateOrModifyAppPool sets SpecificUser whenever a credential is
                        // present, so the credential wins over ApplicationPoolIdentityType.
                        OnWarning("An application pool credential was specified, but identity type was not set to Specific User. Input identity type will be ignored.");
                    }

                    activity.SendProgressRecord("Checking application pool " + ApplicationPoolName);

                    if (applicationPool == null)
                    {
                        // If app pools do not exist, just perform a fresh install with what we were given.
                        OnVerbose("Application pool " + ApplicationPoolName + " is absent.");

                        // Only a run with suppressed pool changes turns a missing pool into
                        // Incompatible; otherwise install creates the pool.
                        if (SuppressAppPoolChanges)
                        {
                            OnError(Knowledgebase.GetIisAppPoolCreationNotAllowed(this));
                            isIncompatible = true;
                        }
                    }
                    else if (!SuppressAppPoolChanges)
                    {
                        // Check existing app pools against what we were given, if not overwritten
                        CheckExistingAppPool(serverManager, application, applicationPool, ref isInDifferentConfig);
                    }

                    activity.SendProgressRecord("Checking application " + _applicationPath);
                    // The pool messages above are still emitted before this returns, and Force
                    // does not bypass it.
                    if (_applicationPath == "/")
                    {
                        OnError(Knowledgebase.GetIisCannotDeployToRootApplication(this));
                        _canInstall = false;
                        return InstallationStatus.Incompatible;
                    }

                    if (application == null)
                    {
                        // If app does not exist, then, just perform a fresh install with what we were given
                        OnVerbose("Application " + _applicationPath + " is not present in site " + WebsiteName + ".");
                    }
                    else
                    {
                        OnVerbose("Application " + _applicationPath + " is present in site " + WebsiteName + ".");
                        if (!IgnorePhysicalPathAndAppPoolDifferences)
                        {
                            // A different pool is a configuration difference, not a blocker, and
                            // install reassigns it.
                            if (!StringComparer.OrdinalIgnoreCase.Equals(application.ApplicationPoolName, ApplicationPoolName))
                            {
                                OnVerbose("The application pool for application " + _applicationPath + " is different than the requested application pool, " + ApplicationPoolName);
                                isInDifferentConfig = true;
                            }
                        }
                        else
                        {
                            OnVerbose("Ignoring application pool validation as the ignore flag is set.");
                        }
                    }

                    bool anyVirtualDirectoryAbsent = false;
                    bool anyPhysicalPathMismatched = false;

                    foreach (var v in VirtualPaths)
                    {
                        activity.SendProgressRecord("Checking virtual directory " + v.Path + " in application " + _applicationPath);

                        // virtualDirectories holds only requested paths that already exist, so a
                        // miss here means the path must be created and the status becomes Absent.
                        if (!virtualDirectories.ContainsKey(v.Path))
                        {
                            OnVerbose("Virtual directory " + v.Path + " is absent from application " + _applicationPath + " in site " + WebsiteName + ".");
                            anyVirtualDirectoryAbsent = true;
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(v.PhysicalPath) && !IgnorePhysicalPathAndAppPoolDifferences)
                            {
                                var virtDir = virtualDirectories[v.Path];
                                if (!StringComparer.OrdinalIgnoreCase.Equals(v.PhysicalPath, virtDir.PhysicalPath))
                                {
                                    anyPhysicalPathMismatched = true;

                                    OnVerbose("The physical path linked to virtual path " + IisFunctions.EnsureValidPathString(_applicationPath + v.Path) + " is currently " + virtDir.PhysicalPath + ".");

                                    // This is an error unless Force is set, in which case it only
                                    // marks a difference. If it does not become Incompatible, the
                                    // mismatch flag makes the status Absent.
                                    OnDowngradableError(
                                        Knowledgebase.GetIisPhysicalPathMismatch(v, this),
                                        EventContexts.Machine,
                                        ref isIncompatible,
                                        ref isInDifferentConfig);
                                }
                                else
                                {
                                    OnVerbose("The physical path linked to virtual path " + IisFunctions.EnsureValidPathString(_applicationPath + v.Path) + " matches the requested path of " + v.PhysicalPath + ".");
                                }
                            }
                            else if (!IgnorePhysicalPathAndAppPoolDifferences)
                            {
                                OnVerbose("Physical path for virtual directory " + v.Path + " was not specified, so it will not be validated against the current physical path.");
                            }
                            else
                            {
                                OnVerbose("Ignoring physical path validation as the ignore flag is set.");
                            }

                            // Evaluated only for directories that already exist; new ones get the
                            // flag on install.
                            isInDifferentConfig = IsSslInDifferentConfig(serverManager, v) || isInDifferentConfig;

                            if (WebConfigurationSettings.Count > 0)
                            {
                                // web.config is read from the physical folder, not through IIS,
                                // and each virtual path is checked against its own file.
                                var webConfig = GetWebConfiguration(v);
                                if (webConfig != null)
                                {
                                    foreach (var setting in WebConfigurationSettings)
                                    {
                                        using (SubscribeTo(setting))
                                        {
                                            if (!setting.CheckConfiguration(webConfig))
                                            {
                                                isInDifferentConfig = true;
                                            }
                                        }
                                    }
                                }
                                else if (ContentHandler != null && ContentHandler.AssumeWebConfigPresent)
                                {
                                    // The file arrives with the content, so nothing can be checked
                                    // now. The forced difference makes install apply the settings.
                                    OnVerbose("Skipping web.config validation--web.config will be present at install time.");
                                    isInDifferentConfig = true;
                                }
                                else
                                {
                                    // With settings to apply and no readable web.config, the state
                                    // cannot be checked, and install is blocked regardless of
                                    // Force.
                                    OnError(Knowledgebase.GetIisWebConfigUnavailable(this));
                                    isIncompatible = true;
                                }
                            }
                        }
                    }

                    // Downgrade the status if there are more virtual directories in IIS than under version control.
                    if (application != null && VirtualPaths != null && VirtualPaths.Count > 0)
                    {
                        // Install removes these extra directories, which is why keeping them needs
                        // Force.
                        foreach (VirtualDirectory vd in application.VirtualDirectories)
                        {
                            // If there is a virtual path in IIS that doesn't exist in our map, downgrade to Incompatible unless -Force is set.
                            if (!VirtualPaths.Contains(vd.Path))
                            {
                                OnDowngradableError(
                                    Knowledgebase.GetIisPreexistingVirtualDirectory(vd.Path, this),
                                    EventContexts.Machine | EventContexts.Package,
                                    ref isIncompatible,
                                    ref isInDifferentConfig);
                            }
                        }
                    }

                    if (VirtualPaths.Count > 1)
                    {
                        OnWarning(string.Format("The configuration deploys {0} virtual directories (including the root). Paths in higher-level directories may be hidden by lower level directories", VirtualPaths.Count), EventContexts.Machine);
                    }

                    // anyVirtualDirectoryAbsent decides there whether overlapping paths are fatal
                    // or only logged.
                    CheckForConflictingVirtualDirectories(webSite, application, anyVirtualDirectoryAbsent, ref isIncompatible);

                    bool allDefaultDocumentsExist = true;
                    if (DefaultDocuments != null)
                    {
                        activity.SendProgressRecord("Checking default documents");
                        foreach (var doc in DefaultDocuments)
                        {
                            // A missing default document makes the status Absent rather than
                            // InDifferentConfiguration.
                            if (!IisFunctions.IsDefaultDocumentDefined(WebsiteName, ApplicationPath, doc))
                            {
                                allDefaultDocumentsExist = false;
                                OnVerbose("Default document " + doc + " was not found");
                            }
                        }
                    }

                    if (BasicAuthPaths != null)
                    {
                        var authBasicOps = new AuthBasicOperations();
                        activity.SendProgressRecord("Checking secured paths");
                        foreach (var path in BasicAuthPaths)
                        {
                            if (!authBasicOps.IsBasicAuthPath(WebsiteName, ApplicationPath, path))
                            {
                                isInDifferentConfig = true;
                                OnVerbose("Path " + path + " is not secured");
                            }
                        }
                    }

                    if (CustomHeaders != null)
                    {
                        var customHeaderOps = new CustomHeaderOperations();
                        activity.SendProgressRecord("Checking custom headers");
                        foreach (var headerName in CustomHeaders.Keys)
                        {
                            // The expected value is passed along with the name, so a header with
                            // another value also counts as a difference.
                            if (!customHeaderOps.IsCustomHeaderDefined(WebsiteName, ApplicationPath, headerName, CustomHeaders[headerName]))
                            {
                                isInDifferentConfig = true;
                                OnVerbose("Custom header " + headerName + " was not found");
                            }
                        }
                    }

                    if (AllowSubDirConfig.HasValue)
                    {
                        activity.SendProgressRecord("Checking allowSubDirConfig");
                        bool? existingAllowSubDirConfig;
                        using (SubscribeTo(_iisPathOperations))
                        {
                            existingAllowSubDirConfig = _iisPathOperations.GetAllowSubDirConfig(serverManager, WebsiteName, ApplicationPath);
                        }

                        // An unset value is always treated as a difference.
                        if (!existingAllowSubDirConfig.HasValue)
                        {
                            isInDifferentConfig = true;
                            OnVerbose(string.Format("allowSubDirConfig is not set, but is expected to be {0}", AllowSubDirConfig.Value));
                        }
                        else if (existingAllowSubDirConfig.Value != AllowSubDirConfig.Value)
                        {
                            isInDifferentConfig = true;
                            OnVerbose(string.Format("allowSubDirConfig is currently {0}, but is expected to be {1}", existingAllowSubDirConfig.Value, AllowSubDirConfig.Value));
                        }
                        else
                        {
                            OnVerbose(string.Format("allowSubDirConfig is currently {0} and matches the expected value of {1}", existingAllowSubDirConfig.Value, AllowSubDirConfig.Value));
                        }
                    }

                    // Fatal error
                    if (isIncompatible)
                    {
                        _canInstall = false;
                        return InstallationStatus.Incompatible;
                    }

                    // anyVirtualDirectoryAbsent will always be in here because physical paths need to be created
                    // anyPhysicalPathMismatched will trigger a reinstall because they paths need to match otherwise there is a broken link
                    // !allDefaultDocumentsExist will trigger a reinstall.
                    if (anyVirtualDirectoryAbsent || anyPhysicalPathMismatched || !allDefaultDocumentsExist)
                    {
                        return InstallationStatus.Absent;
                    }

                    // Has something that requires an error to be thrown if force is not specified
                    if (isInDifferentConfig)
                    {
                        return InstallationStatus.InstalledInDifferentConfiguration;
                    }

                    // Everything exists and is exactly the same as requested
                    return InstallationStatus.Installed;
                }
            }
            catch (Exception ex)
            {
                OnError(Knowledgebase.GetUnexpectedIisGetStatusError(ex, this));
                OnDebug(ex);
                return InstallationStatus.Error;
            }
        }

        private bool IsSslInDifferentConfig(ServerManager serverManager, VirtualPath virtualPath)
        {
            if (SslFlagOption == SslFlagOptions.Skip)
            {
                OnDebug("The SSL flag option is set to Skip");
                return false;
            }

            // Built as the site name plus the application-qualified path, the same form
            // ConfigureVirtualPath uses.
            bool virtualPathRequiresSsl = IisFunctions.VirtualPathRequiresSsl(serverManager, WebsiteName + IisFunctions.EnsureValidPathString(_applicationPath + virtualPath.Path));
            bool sslIsNeeded = SslFlagOption == SslFlagOptions.Ssl;

            // Any option other than Ssl expects the path not to require SSL. For example, Ssl
            // requested on a path that does not require it reports a difference.
            bool sslIsDifferent = (sslIsNeeded != virtualPathRequiresSsl);

            if (sslIsDifferent)
            {
                OnVerbose("Virtual path " + IisFunctions.EnsureValidPathString(_applicationPath + virtualPath.Path) + " has a different SSL requirement than requested.");
                return true;
            }

            return false;
        }

        /// <summary>
        ///     Get the Web.config file for this path, not the one in IIS because we cannot remove it afterwards. Instead, we need
        ///     to set the properties in the web.config directly.
        /// </summary>
        /// <param name="virtualPath">Path to get the web.config for</param>
        private WebConfigurationDocument GetWebConfiguration(VirtualPath virtualPath)
        {
            return GetWebConfiguration(virtualPath, null);
        }

        /// <summary>
        ///     Get or create the Web.config file for this path, not the one in IIS because we cannot remove it afterwards.
        ///     Instead, we need to set the properties in the web.config directly.
        /// </summary>
        /// <param name="virtualPath">Path to get the web.config for</param>
        private WebConfigurationDocument GetOrCreateWebConfiguration(VirtualPath virtualPath)
        {
            return GetWebConfiguration(virtualPath, CreateWebConfiguration);
        }

        /// <summary>
        ///     Gets the web.config document for this virtual path
        /// </summary>
        /// <param name="virtualPath">Path to get the web.config for</param>
        /// <param name="beforeGetHook">Delegate to execute before getting the web.config</param>
        private WebConfigurationDocument GetWebConfiguration(VirtualPath virtualPath, Action<string> beforeGetHook)
        {
            // The hook and the load share this try, so a failed create or an unreadable file
            // yields a warning and null, never an exception.
            var webConfPath = FileSystemOperations.CombinePath(virtualPath.PhysicalPath, "web.config");
            try
            {
                if (beforeGetHook != null)
                    beforeGetHook.Invoke(webConfPath);

                if (File.Exists(webConfPath))
                {
                    return new WebConfigurationDocument(webConfPath);
                }

                // The message is suppressed when the content handler promises the file, since its
                // absence is expected then.
                if (ContentHandler == null || !ContentHandler.AssumeWebConfigPresent)
                {
                    OnVerbose("Web.config file not found at " + webConfPath);
                }
            }
            catch (Exception ex)
            {
                OnWarning(Knowledgebase.GetIisWebConfigCannotBeOpened(ex, webConfPath, this));
                OnDebug(ex);
            }

            return null;
        }

        /// <summary>
        ///     Creates web.config file for this virtual path
        /// </summary>
        /// <param name="webConfigPath">Physical path to web.config file</param>
        private void CreateWebConfiguration(string webConfigPath)
        {
            // An existing file is never overwritten.
            if (!File.Exists(webConfigPath))
            {
                OnVerbose("Web.config file not found at " + webConfigPath + ". Attempting to create.");

                //This string is a minimally functional configuration file, some applications just need that as their configuration file
                var configString =
                    @"<?xml version=""1.0"" encoding=""UTF - 8""?><configuration><system.webServer></system.webServer></configuration>";

                XDocument tempConfig = XDocument.Load(new StringReader(configString));
                tempConfig.Save(webConfigPath);
            }
        }

        /// <summary>
        ///     Gets web site information.
        /// </summary>
        /// <param name="serverManager">Server manager used to get the web</param>
        /// <param name="webSite">Web site that need to be retrieved</param>
        /// <param name="application">The application specified by the website and web site named</param>
        /// <param name="virtualDirectories">All the virtual directories found in the specified application</param>
        /// <param name="applicationPool">The application pool associated with the name variable in the instance</param>
        private void GetWebApplicationData(ServerManager serverManager, out Site webSite, out Application application, out Dictionary<string, VirtualDirectory> virtualDirectories, out ApplicationPool applicationPool)
        {
            // Lookups by name return null when not found. The dictionary stays empty when the site
            // or application is missing, holds only requested paths that exist in IIS, and is
            // keyed by virtual path. The pool is looked up even when the site is missing.
            webSite = serverManager.Sites[WebsiteName];
            virtualDirectories = new Dictionary<string, VirtualDirectory>();

            if (webSite == null)
            {
                application = null;
            }
            else
            {
                application = webSite.Applications[_applicationPath];

                if (application != null)
                {
                    foreach (var virtualPath in VirtualPaths)
                    {
                        VirtualDirectory existingVirtualDirectory = application.VirtualDirectories[virtualPath.Path];
                        if (existingVirtualDirectory != null)
                        {
                            virtualDirectories.Add(virtualPath.Path, existingVirtualDirectory);
                        }
                    }
                }
            }

            applicationPool = serverManager.ApplicationPools[ApplicationPoolName];
        }

        /// <summary>
        ///     Determines if the IIS application should be restarted after all the settings are applied.
        ///     Returns true when any configuration for an existing IIS application is being changed by the installer.
        /// </summary>
        /// <param name="appPool">App pool to use to determine if recycle is needed</param>
        /// <param name="application">Application to use to determine if recycle is needed</param>
        private bool IsAppPoolRecycleNeeded(ApplicationPool appPool, Application application)
        {
            // A recycle happens only when the application exists, already uses the requested pool,
            // that pool is running, and one of its existing directories changes physical path. A
            // new application, a stopped pool or a pool switch never triggers it.
            return appPool != null && application != null && MatchingAppPoolExistsAndIsRunning(appPool, application) && AnyPhysicalPathsChanging(application.VirtualDirectories);
        }

        private bool MatchingAppPoolExistsAndIsRunning(ApplicationPool appPool, Application application)
        {
            // Pool names are compared ignoring case.
            return application.ApplicationPoolName.Equals(ApplicationPoolName, StringComparison.OrdinalIgnoreCase) && appPool.State == ObjectState.Started;
        }

        private bool AnyPhysicalPathsChanging(VirtualDirectoryCollection virtualDirectories)
        {
            foreach (var each in virtualDirectories)
            {
                // Directories absent from VirtualPaths are ignored here, even though install
                // removes them.
                if (VirtualPaths.Contains(each.Path) && !PathsMatch(each.PhysicalPath, VirtualPaths[each.Path].PhysicalPath))
                {
                    return true;
                }
            }
            return false;
        }

        private static bool PathsMatch(string path1, string path2)
        {
            // GetFullPath normalises both sides, so "C:\site\." and "C:\site" match, and the
            // comparison ignores case. Relative paths resolve against the current directory.
            return Path.GetFullPath(path1).Equals(Path.GetFullPath(path2), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        ///     Check for virtual directory conflicts. This mainly means determining if any of the new virtual directories already
        ///     exist in other zones.
        /// </summary>
        /// <param name="webSite"></param>
        /// <param name="application"></param>
        /// <param name="anyVirtualDirectoryAbsent"></param>
        /// <param name="isIncompatible"></param>
        private void CheckForConflictingVirtualDirectories(Site webSite, Application application, bool anyVirtualDirectoryAbsent, ref bool isIncompatible)
        {
            // If we decide to install our application component anyway, n.b. we will have a different configuration
            bool isInDifferentConfig = false;

            // Get the list of restricted virtual directories by comparing all virtual directories in each application
            // if (relativePath/)virtualDirectory1 == (relativePath/)virtualDirectory2 -> deployment conflict
            foreach (Application eachApp in webSite.Applications)
            {
                // we do not compare among the virtual Paths of the application we want to install..
                if (!ReferenceEquals(application, eachApp))
                {
                    // Each directory of every other application on the site is compared with each
                    // requested path. An exact match with our application path or with a qualified
                    // virtual path is always fatal. An overlap is fatal without Force only while
                    // some requested directory is still absent; once all exist it is only logged.
                    // The local isInDifferentConfig set by downgrades is not passed back, so
                    // overlaps never change the status by themselves.
                    foreach (VirtualDirectory eachDirectory in eachApp.VirtualDirectories)
                    {
                        string baseVirtualPath = IisFunctions.EnsureValidPathString(eachApp.Path + eachDirectory.Path);

                        foreach (var virtualPath in VirtualPaths)
                        {
                            string qualifiedVirtualPath = IisFunctions.EnsureValidPathString(_applicationPath + virtualPath.Path);
                            if (StringComparer.OrdinalIgnoreCase.Equals(_applicationPath, baseVirtualPath))
                            {
                                OnError(Knowledgebase.GetIisAppPathInUse(eachApp.Path, eachDirectory.Path, this), EventContexts.Machine | EventContexts.Package);
                                isIncompatible = true;
                            }
                            else if (StringComparer.OrdinalIgnoreCase.Equals(qualifiedVirtualPath, baseVirtualPath))
                            {
                                OnError(Knowledgebase.GetIisVirtualPathInUse(eachApp.Path, eachDirectory.Path, virtualPath, this), EventContexts.Machine | EventContexts.Package);
                                isIncompatible = true;
                            }
                            else if (ArePathsEntangled(qualifiedVirtualPath, baseVirtualPath))
                            {
                                // not identical, but overlapped
                                OnDowngradableError(
                                    Knowledgebase.GetIisEntangledVirtualPaths(qualifiedVirtualPath, baseVirtualPath, eachApp.Path, this),
                                    EventContexts.Machine,
                                    ref isIncompatible,
                                    ref isInDifferentConfig,
                                    !anyVirtualDirectoryAbsent);
                            }
                        }
                    }
                }
            }
        }

        private static bool ArePathsEntangled(string ourPath, string theirPath)
        {
            // A path may be entangled but the physical paths still would point to different locations (i.e. not a fatal error)
            string[] ourDirs = ourPath.Split(new[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
            string[] theirDirs = theirPath.Split(new[] { "/" }, StringSplitOptions.RemoveEmptyEntries);

            // one of them is '/' meaning RevoveEmptyEntries will make this an invalid string array
            if (theirDirs.Length == 0)
            {
                return false;
            }

            // Two paths overlap when one is a prefix of the other by whole segments, ignoring
            // case. "/app/img" and "/app" overlap, and so do "/app/img" and "/App/IMG/x", but
            // "/app" and "/application" do not.
            bool intersection = true;
            int sentinel = Math.Min(ourDirs.Length, theirDirs.Length);
            for (int i = 0; i < sentinel; i++)
            {
                if (!StringComparer.OrdinalIgnoreCase.Equals(ourDirs[i], theirDirs[i]))
                {
                    intersection = false; // they differ at one of the entries, so they are not the same 
                    break;
                }
            }

            return intersection;
        }

        /// <summary>
        ///     Check that the existing app pool can be used (note that not all configurations can be set on the site as a whole).
        /// </summary>
        /// <param name="serverManager"></param>
        /// <param name="application"></param>
        /// <param name="applicationPool"></param>
        /// <param name="isInDifferentConfig"></param>
        private void CheckExistingAppPool(ServerManager serverManager, Application application, ApplicationPool applicationPool, ref bool isInDifferentConfig)
        {
            OnVerbose("Application pool " + ApplicationPoolName + " is present.");

            if (SuppressAppPoolChanges)
            {
                OnVerbose("Skipping application pool settings check. The application pool will be used as-is.");
                return;
            }

            bool isCredentialDifferent;
            // ensure the credentials match
            if (ApplicationPoolCredential == null)
            {
                // Without a credential only the identity type is compared. With one, the type must
                // be SpecificUser and both user name and password must match the stored values.
                isCredentialDifferent = applicationPool.ProcessModel.IdentityType != ApplicationPoolIdentityType;
            }
            else
            {
                string userName = CredentialHelper.PSCredToPlain(ApplicationPoolCredential, out string password);

                isCredentialDifferent = applicationPool.ProcessModel.IdentityType != ProcessModelIdentityType.SpecificUser
                                        || !StringComparer.OrdinalIgnoreCase.Equals(applicationPool.ProcessModel.UserName, userName)
                                        || !StringComparer.OrdinalIgnoreCase.Equals(applicationPool.ProcessModel.Password, password);
            }
            if (isCredentialDifferent)
            {
                OnVerbose("Current stored application pool credentials do not match given credentials.");
            }

            // ensure the 32-bit setting matches
            bool is32BitDifferent = Use32BitAppPool != applicationPool.Enable32BitAppOnWin64;
            if (is32BitDifferent)
            {
                OnVerbose("Current application pool 32/64-bit settings do not match requested settings.");
            }

            // ensure we have a valid schedule for daily recycling
            bool isRestartScheduleDifferent = CheckIfRecyclingNeedsChange(applicationPool);
            if (isRestartScheduleDifferent)
            {
                OnVerbose("Current recycling settings do not include a scheduled daily restart time.");
            }

            // ensure the user profile settings are correct (for access to things such as shared mutexes
            bool doesUserProfileNeedUpdate = LoadUserProfile != applicationPool.ProcessModel.LoadUserProfile;
            if (doesUserProfileNeedUpdate)
            {
                OnVerbose("Current LoadUserProfile does not match requested setting.");
            }

            //ensure the application pool has some rapid fail protection (Stops some application pools from getting shut down for exceptions in the app)
            bool isRapidFailProtectionDifferent = ApplicationPoolRapidFailProtectionMaxCrashes.HasValue && ApplicationPoolRapidFailProtectionMaxCrashes.Value != applicationPool.Failure.RapidFailProtectionMaxCrashes;
            if (isRapidFailProtectionDifferent)
            {
                OnVerbose("Current application pool failure settings do not match requested settings.");
            }

            // Any pool change affects every application on the pool. Applications sharing this
            // one's root physical path are not counted, so only other deployments can block.
            if (isCredentialDifferent || is32BitDifferent || isRestartScheduleDifferent || doesUserProfileNeedUpdate || isRapidFailProtectionDifferent)
            {
                int usingApps = CountAppsUsingAppPool(serverManager, application, false);
                if(usingApps > 0)
                {
                    // This overload has no isIncompatible flag. Without Force it blocks install
                    // through _canInstall, yet the status stays InDifferentConfiguration rather
                    // than Incompatible.
                    OnDowngradableError(Knowledgebase.GetIisAppPoolChangeAffectsOtherApps(usingApps, this), EventContexts.Machine, ref isInDifferentConfig);
                }
                else
                {
                    isInDifferentConfig = true;
                }
            }
        }

        private bool CheckIfRecyclingNeedsChange(ApplicationPool applicationPool)
        {
            if (DisableAppPoolRecycle)
            {
                // If recycle time is cleared, we don't care what the current value is.
                return false;
            }

            // Check if recycling schedule is empty, then check if recycle state needs to change.
            if (applicationPool.Recycling.PeriodicRestart.Schedule.Count == 0)
            {
                return true;
            }

            // The memory limit is compared only when a schedule exists and a limit was requested.
            if (ApplicationPoolPrivateMemoryLimitKB != null)
            {
                // Check if recycle memory state differs.
                return ApplicationPoolPrivateMemoryLimitKB.Value != applicationPool.Recycling.PeriodicRestart.PrivateMemory;
            }
            return false;
        }

        private int CountAppsUsingAppPool(ServerManager serverManager, Application application, bool ignorePhysicalPath)
        {
            // Root physical path of this application; null when application is null, as during
            // uninstall or before creation.
            string physicalPath = application?.VirtualDirectories["/"]?.PhysicalPath;
            var appsUsingPool = new List<string>();

            foreach (Site site in serverManager.Sites)
            {
                foreach (Application otherApp in site.Applications)
                {
                    if (StringComparer.OrdinalIgnoreCase.Equals(otherApp.ApplicationPoolName, ApplicationPoolName))
                    {
                        string otherPhysicalPath = otherApp.VirtualDirectories["/"]?.PhysicalPath;
                        // Default to counting the apps using the app pool---avoids scenario wherein an app fails to get installed even though it is using the correct app pool.
                        if (ignorePhysicalPath || !StringComparer.OrdinalIgnoreCase.Equals(otherPhysicalPath, physicalPath))
                        {
                            // With ignorePhysicalPath false, applications whose root path equals
                            // this one's are skipped, this application included. Example: two
                            // applications on the pool with roots C:\a and C:\b, checked from the
                            // C:\a application, gives 1.
                            appsUsingPool.Add(otherApp.Path);
                        }
                    }
                }
            }

            if (appsUsingPool.Count > 0)
            {
                OnVerbose("Other applications using application pool " + ApplicationPoolName + ": " + string.Join(", ", appsUsingPool));
            }
            else
            {
                if (ignorePhysicalPath)
                {
                    OnVerbose("No other applications are using application pool " + ApplicationPoolName);
                }
                else
                {
                    OnVerbose("No other applications with a unique physical path are using application pool " + ApplicationPoolName);
                }
            }

            return appsUsingPool.Count;
        }

        /// <summary>
        /// Turns a blocking error into "cannot install" while the caller's status only records a
        /// configuration difference.
        /// </summary>
        private void OnDowngradableError(MessageEventArgs<ErrorData> error, EventContexts context, ref bool isInDifferentConfig)
        {
            bool isIncompatible = false;
            OnDowngradableError(error, context, ref isIncompatible, ref isInDifferentConfig);
            if (isIncompatible)
            {
                _canInstall = false;
                isInDifferentConfig = true;
            }
        }

        private void OnDowngradableError(MessageEventArgs<ErrorData> error, EventContexts context, ref bool isIncompatible, ref bool isInDifferentConfig)
        {
            // By default, don't do anything with manualDowngrade.
            OnDowngradableError(error, context, ref isIncompatible, ref isInDifferentConfig, false);
        }

        /// <summary>
        /// Force or manualDowngrade reduces the error to a verbose message plus a configuration
        /// difference. Otherwise it is reported as an error and marks Incompatible. Neither flag is
        /// ever cleared here.
        /// </summary>
        private void OnDowngradableError(MessageEventArgs<ErrorData> error, EventContexts context, ref bool isIncompatible, ref bool isInDifferentConfig, bool manualDowngrade)
        {
            if (Force || manualDowngrade)
            {
                OnVerbose(error.Message.Exception.Message, context);
                isInDifferentConfig = true;
            }
            else
            {
                OnError(error, context);
                isIncompatible = true;
            }
        }

        #endregion

        #region Installer

        /// <summary>
        ///     Installs all configuration settings for the IIS application
        /// </summary>
        /// <param name="whatIf">Flag for whatIf installation</param>
        /// <param name="isRepair">True if this is a repair installation (will force reconfiguration).</param>
        protected override void InstallInternal(bool whatIf, bool isRepair)
        {
            // _canInstall starts false and only GetStatus sets it true. Install therefore does
            // nothing unless a status check ran first and found no blocking condition.
            if (!_canInstall)
            {
                OnVerbose("The current machine state prevents install of this application. Install will not be attempted.");
                return;
            }

            try
            {
                using (var serverManager = new ServerManager())
                using (var activity = GenerateProgressActivity("Installing IIS application " + _applicationPath, "Checking current IIS state"))
                {
                    // If the application and virtual directories are being created, the physical paths might not exist,
                    // so one of the earlier steps is to create the physical directories.
                    if (!EnsureNeededLocations(whatIf))
                    {
                        return;
                    }

                    // Check the web site is present
                    Site webSite;
                    Application application;
                    Dictionary<string, VirtualDirectory> virtualDirectories;
                    ApplicationPool applicationPool;
                    GetWebApplicationData(serverManager, out webSite, out application, out virtualDirectories, out applicationPool);

                    // check if we need to recycle the app pool after we're done updating settings
                    bool needAppPoolRecycle = IsAppPoolRecycleNeeded(applicationPool, application);

                    // Checked after the recycle decision but before any IIS change. By this point
                    // EnsureNeededLocations may already have created folders.
                    if (webSite == null)
                    {
                        OnError(IisApplicationHelper.GetIisWebSiteNotFoundError(WebsiteName, this));
                        return;
                    }

                    // Stops when the pool cannot be created, updated or committed. The application
                    // is not touched in that case.
                    if (!CreateOrModifyAppPool(applicationPool, serverManager, activity, whatIf, isRepair))
                        return;

                    // Get IIS app/vdir data again because app pools have been modified and need to be up to date for IIS app checks
                    GetWebApplicationData(serverManager, out webSite, out application, out virtualDirectories, out applicationPool);

                    // newPaths lists the virtual paths added to IIS in this run, including the
                    // root when the application itself is new. Only those paths, or every path on
                    // repair, get the default per-path settings below.
                    if (!CreateOrModifyIisApp(webSite, application, virtualDirectories, serverManager, activity, whatIf, out var newPaths))
                        return;

                    foreach (VirtualPath virtualPath in VirtualPaths)
                    {
                        // The defaults step clears the default document list at each virtual path,
                        // so this loop precedes the default document step.
                        ConfigureVirtualPath(serverManager, application, virtualPath, isRepair || newPaths.Contains(virtualPath), activity, whatIf);
                    }

                    if (DefaultDocuments != null)
                    {
                        foreach (var doc in DefaultDocuments)
                        {
                            SetDefaultDocument(doc, whatIf);
                        }
                    }

                    if (BasicAuthPaths != null)
                    {
                        foreach (var path in BasicAuthPaths)
                        {
                            SetBasicAuthPath(path, whatIf);
                        }
                    }

                    if (CustomHeaders != null)
                    {
                        foreach (var headerName in CustomHeaders.Keys)
                        {
                            SetCustomHeader(headerName, CustomHeaders[headerName], whatIf);
                        }
                    }

                    if (AllowSubDirConfig.HasValue)
                    {
                        OnVerbose(string.Format("Setting allowSubDirConfig to be {0}", AllowSubDirConfig.Value));
                        if (!whatIf)
                        {
                            using (SubscribeTo(_iisPathOperations))
                            {
                                _iisPathOperations.SetAllowSubDirConfig(serverManager, WebsiteName, ApplicationPath, AllowSubDirConfig.Value);
                                CommitAndWait(serverManager);
                            }
                        }
                    }

                    if (needAppPoolRecycle)
                    {
                        // It is necessary to recycle the IIS app pool if anything about its settings (character encoding, etc.)
                        // are being changed while the server is running
                        RecycleApplicationPool(whatIf);
                    }
                }
            }
            catch (Exception ex)
            {
                OnError(Knowledgebase.GetUnexpectedIisInstallError(ex, this));
                OnDebug(ex);
            }
        }

        /// <summary>
        /// Ensure the virtual paths backing physical locations exist and have the needed write permissions.
        /// </summary>
        /// <param name="whatIf"></param>
        public bool EnsureNeededLocations(bool whatIf)
        {
            try
            {

                bool status = true;
                EncapsulatedIdentityReference identity;

                // Without a credential the identity resolves from the type alone. A credential
                // makes the pool run as SpecificUser, so the credential's user name is used.
                if (ApplicationPoolCredential == null)
                {
                    identity = _appPoolOperations.GetApplicationPoolUser(ApplicationPoolIdentityType);
                }
                else
                {
                    identity =
                        _appPoolOperations.GetApplicationPoolUser(ProcessModelIdentityType.SpecificUser,
                            ApplicationPoolCredential.UserName);
                }

                // Runs before any IIS change. A folder failure is reported and the loop continues,
                // and the result is false if any folder failed.
                foreach (var virtualPath in VirtualPaths)
                {
                    var path = virtualPath.PhysicalPath;

                    OnVerbose("Creating directory " + path);

                    // In what-if mode folders are only logged.
                    if (!whatIf)
                    {
                        try
                        {
                            // Succeeds for an existing folder, so reruns do not fail here.
                            Directory.CreateDirectory(path);

                            if (!SkipNtfsPermissionSetup)
                            {
                                using (SubscribeTo(_filePermissionOperations))
                                {
                                    var permissionsToCheck = new PathsForPermissions
                                        {
                                            PhysicalPaths = new[] { path }
                                        };
                                    // Asks for read and execute for the pool identity, plus a deny
                                    // on write, create, delete, attribute, permission and
                                    // ownership rights.
                                    var desiredPermissionsSet = new DesiredPermissionsSet
                                        {
                                            AllowDesiredPermissions = new DesiredPermissions
                                            {
                                                DesiredRights = FileSystemRights.ReadAndExecute,
                                            },
                                            DenyDesiredPermissions = new DesiredPermissions
                                            {
                                                DesiredRights = FileSystemRights.Write |
                                                                FileSystemRights.CreateFiles |
                                                                FileSystemRights.WriteExtendedAttributes |
                                                                FileSystemRights.DeleteSubdirectoriesAndFiles |
                                                                FileSystemRights.WriteAttributes |
                                                                FileSystemRights.Delete |
                                                                FileSystemRights.ChangePermissions |
                                                                FileSystemRights.TakeOwnership
                                            }
                                        };

                                    _filePermissionOperations.UpdatePermissions(permissionsToCheck, identity,
                                                                                desiredPermissionsSet);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            OnError(Knowledgebase.GetWebDepApplicationDirCreationError(ex, path, this));
                            OnDebug(ex);
                            status = false;
                        }
                    }
                }

                return status;
            }
            catch (Exception ex)
            {
                OnError(Knowledgebase.GetUnexpectedWebDepDirectoryCreationError(ex, this));
                OnDebug(ex);
                return false;
            }
        }

        /// <summary>
        ///     Create the app pool
        /// </summary>
        /// <param name="applicationPool">Application pool to configure or create</param>
        /// <param name="serverManager">Server manager to modify Application Pool</param>
        /// <param name="progress">Progress activity object for installation</param>
        /// <param name="whatIf">Flag for whatIf installation</param>
        /// <param name="isRepair">True if this is a repair installation (will force reconfiguration)</param>
        private bool CreateOrModifyAppPool(ApplicationPool applicationPool, ServerManager serverManager, ProgressActivity progress, bool whatIf, bool isRepair)
        {
            try
            {
                bool newAppPool = applicationPool == null;
                // With changes suppressed an existing pool is left as it is, but the commit and
                // the start check below still run.
                if (SuppressAppPoolChanges)
                {
                    if (newAppPool)
                    {
                        OnError(Knowledgebase.GetIisAppPoolCreationNotAllowed(this));
                        return false;
                    }
                    OnVerbose("Skipping updates to application pool");
                }
                else
                {
                    // Track if we've made changes that might cause a restart to be needed.
                    bool madeChanges = isRepair;

                    if (newAppPool)
                    {
                        progress.SendProgressRecord("Creating application pool " + ApplicationPoolName);
                        applicationPool = serverManager.ApplicationPools.Add(ApplicationPoolName);
                        madeChanges = true;
                    }
                    else
                    {
                        progress.SendProgressRecord("Configuring application pool " + ApplicationPoolName);
                    }

                    // Get any needed defaults as second (no reason to set them if the app pool already exists).
                    // This is a resetting call to want the pool back in a clean state (const values found everywhere).
                    if (madeChanges)
                    {
                        // Defaults run before the specific settings below, which override them. An
                        // existing pool gets them only on repair.
                        applicationPool.SetEpicAppPoolDefaultSettings();
                    }

                    // Configure the app pool we need
                    applicationPool.ProcessModel.LoadUserProfile = LoadUserProfile;
                    applicationPool.Enable32BitAppOnWin64 = Use32BitAppPool;
                    // None is zero, so its complement sets every flag and every recycle event is
                    // logged.
                    applicationPool.Recycling.LogEventOnRecycle = ~RecyclingLogEventOnRecycle.None;
                    // Interval recycling is switched off and the schedule emptied on every run.
                    // The only scheduled restart is the one added below.
                    applicationPool.Recycling.PeriodicRestart.Time = TimeSpan.Zero;
                    applicationPool.Recycling.PeriodicRestart.Schedule.Clear();

                    if (DisableAppPoolRecycle)
                    {
                        // Turn off the default recycling.
                        applicationPool.Recycling.PeriodicRestart.PrivateMemory = 0;
                    }
                    else
                    {
                        //  Schedule app pool to restart daily at random minute in the specified hour
                        var rng = new Random();
                        // Out-of-range hours fall back to the default, and the property keeps the
                        // corrected value; for example, 25 becomes 2.
                        if (AppPoolRecycleTime < 0 || AppPoolRecycleTime > 23)
                        {
                            AppPoolRecycleTime = DefaultAppPoolRecycleHour;
                        }
                        // The minute is 0–59, so hour 2 yields a restart between 02:00 and 02:59,
                        // picked anew on each install.
                        applicationPool.Recycling.PeriodicRestart.Schedule.Add(new TimeSpan(AppPoolRecycleTime, rng.Next(60), 0));

                        // Set the app pool to recycle at a particular memory limit
                        if (ApplicationPoolPrivateMemoryLimitKB.HasValue)
                        {
                            applicationPool.Recycling.PeriodicRestart.PrivateMemory = ApplicationPoolPrivateMemoryLimitKB.Value;
                        }
                    }

                    //  Set the rapid fail protection, i.e. the amount of crashes within some timeframe that will trigger IIS to turn off the app pool
                    if (ApplicationPoolRapidFailProtectionMaxCrashes.HasValue)
                    {
                        applicationPool.Failure.RapidFailProtectionMaxCrashes = ApplicationPoolRapidFailProtectionMaxCrashes.Value;
                    }

                    // If new creds are specified then set them
                    if (ApplicationPoolCredential == null)
                    {
                        // With no credential only the identity type is set; a stored user name and
                        // password are not cleared.
                        applicationPool.ProcessModel.IdentityType = ApplicationPoolIdentityType;
                    }
                    else
                    {
                        applicationPool.ProcessModel.IdentityType = ProcessModelIdentityType.SpecificUser;
                        applicationPool.ProcessModel.UserName = CredentialHelper.PSCredToPlain(ApplicationPoolCredential, out string password);
                        applicationPool.ProcessModel.Password = password;
                    }
                }

                // In what-if mode the pool, new or changed, exists only in this ServerManager and
                // is never committed.
                if (!whatIf)
                {
                    CommitAndWait(serverManager);

                    if (NeedStartApplicationPool(applicationPool, newAppPool))
                    {
                        StartApplicationPool(applicationPool);
                    }
                }
            }
            catch (Exception ex)
            {
                OnError(Knowledgebase.GetIisInstallAppPoolError(ex, this));
                OnDebug(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Check if application pool needs to be started.
        /// </summary>
        /// <param name="applicationPool">The application pool to start</param>
        /// <param name="newAppPool">Whether or not the application pool is new</param>
        /// <returns>True if needed, false otherwise</returns>
        private bool NeedStartApplicationPool(ApplicationPool applicationPool, bool newAppPool)
        {
            // New pools are never started here, nor pools already Started or Starting.
            return StartAppPoolAfterModification && !newAppPool && applicationPool.State != ObjectState.Started && applicationPool.State != ObjectState.Starting;
        }

        /// <summary>
        /// Will try to start the application pool based on the application pool start settings
        /// </summary>
        /// <param name="applicationPool">Application pool to start</param>
        private void StartApplicationPool(ApplicationPool applicationPool)
        {
            try
            {
                // Start failures only warn; the install continues.
                ObjectState result = applicationPool.Start();
                if (result != ObjectState.Started && result != ObjectState.Starting)
                {
                    OnWarning("Could not start the IIS application pool " + applicationPool.Name);
                }
            }
            catch (Exception ex)
            {
                OnWarning("An error occurred when attempting to start the IIS application pool " + applicationPool.Name + ": " + ex.Message);
            }
        }

        /// <summary>
        ///     Create (or modify) the IIS application
        /// </summary>
        /// <param name="webSite">Website that needs an application created</param>
        /// <param name="application">Application that needs to be created in the website.</param>
        /// <param name="virtualDirectories">Virtual directories that need to be associated with the application created</param>
        /// <param name="serverManager">Server manager used to create the application</param>
        /// <param name="progress">Progress activity object to add information to through the installation process</param>
        /// <param name="whatIf">Flag for whatIf installation</param>
        /// <param name="newPaths">Virtual paths that were configured in this method</param>
        private bool CreateOrModifyIisApp(Site webSite, Application application, Dictionary<string, VirtualDirectory> virtualDirectories, ServerManager serverManager, ProgressActivity progress, bool whatIf, out List<VirtualPath> newPaths)
        {
            newPaths = new List<VirtualPath>();
            try
            {
                if (application == null)
                {
                    progress.SendProgressRecord("Creating IIS application " + _applicationPath + " in site " + WebsiteName);

                    // The "/" lookup relies on HasInstallData having required a root entry.
                    VirtualPath rootVirtual = VirtualPaths["/"];
                    OnVerbose("Adding application " + _applicationPath + " to site " + WebsiteName + ", with root physical path " + rootVirtual.PhysicalPath + ".");

                    if (!whatIf)
                    {
                        Directory.CreateDirectory(rootVirtual.PhysicalPath);
                    }

                    // Added even in what-if mode so the later steps have an application object.
                    // Without a commit nothing reaches IIS.
                    application = webSite.Applications.Add(_applicationPath, rootVirtual.PhysicalPath);
                    newPaths.Add(rootVirtual);

                    // Because we just created the root application, we need to add this to the virtual path dictionary.
                    virtualDirectories.Add("/", application.VirtualDirectories["/"]);
                }
                else
                {
                    // Remove virtual directories we don't want in IIS, so that when we add stuff, we can feel comfortable that the base state is what we want.
                    foreach (VirtualDirectory vd in application.VirtualDirectories.ToArray())
                    {
                        // ToArray takes a snapshot because removing items while enumerating the
                        // live collection would throw.
                        if (!VirtualPaths.Contains(vd.Path))
                        {
                            OnVerbose("Removing virtual directory " + vd.Path + " from application " + _applicationPath + ".");
                            // This removes any IIS directory not in VirtualPaths, including those
                            // GetStatus only allowed under Force.
                            application.VirtualDirectories.Remove(vd);
                        }
                    }
                }
                
                // Wire up all virtual paths
                foreach (var virtualPath in VirtualPaths)
                {
                    if (!whatIf)
                    {
                        Directory.CreateDirectory(virtualPath.PhysicalPath);
                    }


                    // virtual path did not exist, but might exist in IIS.
                    if (virtualDirectories.ContainsKey(virtualPath.Path))
                    {
                        OnVerbose("Configuring virtual directory " + virtualPath.Path + " in application " + _applicationPath + " with physical path " + virtualPath.PhysicalPath + ".");
                        // Existing directories are re-pointed without being counted as new, so
                        // they keep their settings unless this is a repair.
                        virtualDirectories[virtualPath.Path].PhysicalPath = virtualPath.PhysicalPath;
                    }
                    else
                    {
                        newPaths.Add(virtualPath);
                        OnVerbose("Adding virtual directory " + virtualPath.Path + " to application " + _applicationPath + ", with physical path " + virtualPath.PhysicalPath + ".");
                        virtualDirectories.Add(virtualPath.Path, application.VirtualDirectories.Add(virtualPath.Path, virtualPath.PhysicalPath));
                    }
                }
                
                OnVerbose("Setting application pool for application " + _applicationPath + " to " + ApplicationPoolName + ".");
                // Set on new and existing applications alike, which moves an existing application
                // to the requested pool.
                application.ApplicationPoolName = ApplicationPoolName;

                if (!whatIf)
                {
                    CommitAndWait(serverManager);
                }

                return true;
            }
            catch (Exception ex)
            {
                OnError(Knowledgebase.GetIisInstallApplicationError(ex, this));
                OnDebug(ex);
                return false;
            }
        }

        /// <summary>
        ///     Configures a virtual path
        /// </summary>
        /// <param name="serverManager">Server manager to use for configuration</param>
        /// <param name="application">Application to configure</param>
        /// <param name="virtualPath">Virtual path to configure</param>
        /// <param name="setDefaults">Whether or not to change settings to the default values we use</param>
        /// <param name="progress">Progress variable to update installation progress</param>
        /// <param name="whatIf">Flag for whatIf installation</param>
        private void ConfigureVirtualPath(ServerManager serverManager, Application application, VirtualPath virtualPath, bool setDefaults, ProgressActivity progress, bool whatIf)
        {
            // For site "Web", application "/app" and virtual path "/img" this gives "Web/app/img",
            // the location used for applicationHost settings.
            string path = WebsiteName + IisFunctions.EnsureValidPathString(_applicationPath + virtualPath.Path);

            try
            {
                Configuration config = serverManager.GetApplicationHostConfiguration();

                progress.SendProgressRecord("Configuring virtual path " + path);

                ConfigurationSection configSection;

                // Defaults apply only to new paths or on repair. Rerunning install on an existing
                // path leaves these settings alone.
                if (setDefaults)
                {
                    OnVerbose("Setting default configuration for virtual path " + path + ".");
                    // Default IIS configuration settings
                    configSection = config.GetSection("system.webServer/directoryBrowse", path);
                    configSection["enabled"] = false;

                    configSection = config.GetSection("system.webServer/handlers", path);
                    configSection["accessPolicy"] = 513; // Read, Script

                    configSection = config.GetSection("system.webServer/asp", path);
                    configSection["enableParentPaths"] = true;
                    configSection["bufferingOn"] = true;

                    ConfigurationElement childElement = configSection.GetChildElement("session");
                    childElement["allowSessionState"] = true;

                    childElement = configSection.GetChildElement("limits");
                    childElement["maxRequestEntityAllowed"] = 10240000;

                    configSection = config.GetSection("system.webServer/httpLogging", path);
                    configSection["dontLog"] = false;

                    configSection = config.GetSection("system.webServer/staticContent", path);

                    childElement = configSection.GetChildElement("clientCache");
                    childElement["cacheControlMode"] = 2;

                    configSection = config.GetSection("system.webServer/defaultDocument", path);
                    configSection["enabled"] = true;

                    childElement = configSection.GetChildElement("files");
                    ConfigurationElementCollection coll = childElement.GetCollection();
                    // The list is cleared before adding, so default documents already set at this
                    // path are dropped. default.asp goes first, and only when classic ASP is
                    // present.
                    coll.Clear();
                    ConfigurationElement item = coll.CreateElement();

                    if (IisFunctions.TestClassicAsp())
                    {
                        item.SetAttributeValue("value", "default.asp");
                        coll.Add(item);
                    }

                    item = coll.CreateElement();
                    item.SetAttributeValue("value", "default.aspx");
                    coll.Add(item);
                }

                OnVerbose("Setting configurable properties for virtual path " + path + ".");

                // This only unlocks the chosen authentication sections for override; it does not
                // turn them on.
                if (this.AuthenticationSettings != null && this.AuthenticationSettings.EnableOverride)
                {
                    if (this.AuthenticationSettings.AuthenticationValues.HasFlag(AuthenticationValues.Anonymous))
                    {
                        configSection = config.GetSection(@"system.webServer/security/authentication/anonymousAuthentication", path);
                        configSection.OverrideMode = OverrideMode.Allow;
                    }

                    if (this.AuthenticationSettings.AuthenticationValues.HasFlag(AuthenticationValues.Windows))
                    {
                        configSection = config.GetSection(@"system.webServer/security/authentication/windowsAuthentication", path);
                        configSection.OverrideMode = OverrideMode.Allow;
                    }

                    if (this.AuthenticationSettings.AuthenticationValues.HasFlag(AuthenticationValues.Basic))
                    {
                        configSection = config.GetSection(@"system.webServer/security/authentication/basicAuthentication", path);
                        configSection.OverrideMode = OverrideMode.Allow;
                    }
                }

                // Set the SSL flag -- Cannot be done through IIS settings
                SetSslFlag(path, serverManager);


                // Set the anonymous access settings
                configSection = config.GetSection("system.webServer/security/authentication/anonymousAuthentication", path);
                // Written on every run, whether or not defaults apply.
                configSection["userName"] = AnonymousUserName;

                if (WebConfigurationSettings.Count > 0)
                {
                    OnVerbose("Setting configurations in web.config for virtual path " + path + ".");

                    // What-if never creates web.config, so a missing file just skips the settings.
                    var webConfig = whatIf ? GetWebConfiguration(virtualPath) : GetOrCreateWebConfiguration(virtualPath);

                    if (webConfig != null)
                    {
                        foreach (var setting in WebConfigurationSettings)
                        {
                            using (SubscribeTo(setting))
                            {
                                setting.SetConfiguration(webConfig, ApplicationPath, whatIf);
                            }
                        }
                    }
                    else if (!whatIf)
                    {
                        // A missing web.config is an error only when the content handler does not
                        // promise one. The other settings staged on this path are still committed
                        // below.
                        if (ContentHandler == null || !ContentHandler.AssumeWebConfigPresent)
                        {
                            OnError(Knowledgebase.GetIisWebConfigUnavailable(this));
                        }
                    }
                }

                // All settings changed, commit them
                if (!whatIf)
                {
                    // One commit per virtual path, each followed by the half-second wait.
                    CommitAndWait(serverManager);
                }
            }
            catch (Exception ex)
            {
                // A failure on one path is reported, and the caller moves on to the next virtual
                // path.
                OnError(Knowledgebase.GetIisConfigureVirtualPathError(path, ex, this));
                OnDebug(ex);
            }
        }

        /// <summary>
        ///     Sets the SSL flag to required or not for the virtual path
        /// </summary>
        /// <param name="appPath">The application path to set the SSL flag</param>
        /// <param name="serverManager">The server manager object to set the flag with</param>
        private void SetSslFlag(string appPath, ServerManager serverManager)
        {
            if (SslFlagOption == SslFlagOptions.Skip)
            {
                OnDebug("Skipping setting SSL flag for virtual path " + appPath + ".");
                return;
            }

            // Ssl adds the requirement and NoSsl removes it, neither committing. A false result
            // from either call, or any other option value, is reported as an SSL setup error. This
            // acts on ApplicationPath, so the same setting is applied once per virtual path.
            if (!((SslFlagOption == SslFlagOptions.Ssl && IisFunctions.SetSiteSecurityWithoutCommit(WebsiteName, ApplicationPath, serverManager)) || (SslFlagOption == SslFlagOptions.None && IisFunctions.RemoveSiteSecurityWithoutCommit(WebsiteName, ApplicationPath, serverManager))))
            {
                OnError(Knowledgebase.GetIisSslSetupError(this));
                return;
            }

            OnDebug("SSL set to " + SslFlagOption + " for " + WebsiteName + ApplicationPath);
        }

        /// <summary>
        ///     Sets the default document for the application specified.
        /// </summary>
        /// <param name="defaultDocument">The default document to set for the application</param>
        /// <param name="whatIf">Flag for whatIf installation</param>
        private void SetDefaultDocument(string defaultDocument, bool whatIf)
        {
            OnVerbose("Configuring the default document for IIS application " + WebsiteName + ApplicationPath);

            if (!whatIf)
            {
                IisFunctions.SetDefaultDocument(WebsiteName, ApplicationPath, defaultDocument);
            }
        }

        /// <summary>
        ///     Sets the path specified to use basic authentication
        /// </summary>
        /// <param name="path">Path from website Root</param>
        /// <param name="whatIf">Flag for whatIf installation</param>
        private void SetBasicAuthPath(string path, bool whatIf)
        {
            OnVerbose("Configuring basic authentication for " + path + " path on " + WebsiteName + ApplicationPath);

            if (!whatIf)
            {
                var authBasic = new AuthBasicOperations();
                authBasic.RequireBasicAuthForPath(WebsiteName, ApplicationPath,path);
            }
        }

        /// <summary>
        ///     Sets a custom header name and value
        /// </summary>
        /// <param name="name">Name of the custom header</param>
        /// <param name="value">Value of the custom header</param>
        /// <param name="whatIf">Flag for whatif installation</param>
        private void SetCustomHeader(string name, string value, bool whatIf)
        {
            OnVerbose("Configuring custom header " + name + " on " + WebsiteName + ApplicationPath);

            if (!whatIf)
            {
                var customHeaders = new CustomHeaderOperations();
                customHeaders.SetCustomHeader(WebsiteName, ApplicationPath, name, value);
            }
        }

        /// <summary>
        ///     Recycles the app pool for this instance
        /// </summary>
        /// <param name="whatIf">Flag for whatIf installation</param>
        private void RecycleApplicationPool(bool whatIf)
        {
            OnVerbose("Recycling application pool " + ApplicationPoolName);

            if (!whatIf)
            {
                IApplicationPoolOperations poolOperations = new ApplicationPoolOperations();
                poolOperations.Recycle(new[] { ApplicationPoolName });
            }
        }

        #endregion

        #region Uninstaller

        /// <summary>
        ///     Uninstalls the application from IIS, removes the application and the application pool by the names specified in the
        ///     constructor
        /// </summary>
        /// <param name="whatIf">Flag for whatIf installation</param>
        protected override void UninstallInternal(bool whatIf)
        {
            try
            {
                using (ServerManager serverManager = new ServerManager())
                using (var activity = GenerateProgressActivity("Removing IIS application", "Checking application components"))
                {
                    Site webSite;
                    Application application;
                    Dictionary<string, VirtualDirectory> virtualDirectories;
                    ApplicationPool applicationPool;

                    GetWebApplicationData(serverManager, out webSite, out application, out virtualDirectories, out applicationPool);

                    // Do not need to bother removing anything, everything is already gone
                    if (application == null || webSite == null || applicationPool == null)
                    {
                        OnDebug("One of the application pieces is missing--we should not be trying to remove it, as it is already Absent/Incompatible");
                        return;
                    }

                    // remove application
                    OnVerbose("Removing IIS application " + _applicationPath + ".");

                    activity.SendProgressRecord("Removing IIS application " + _applicationPath);

                    try
                    {
                        // The application leaves the collection even in what-if mode, so the count
                        // below already excludes it in both modes.
                        webSite.Applications.Remove(application);

                        if (!whatIf)
                        {
                            CommitAndWait(serverManager);
                        }
                    }
                    catch (Exception ex)
                    {
                        OnError(Knowledgebase.GetIisUninstallApplicationError(ex, this));
                        OnDebug(ex);
                    }

                    // A null application with ignorePhysicalPath true counts every application
                    // left on the pool across all sites.
                    int appsUsingPool = CountAppsUsingAppPool(serverManager, null, true);
                    if (appsUsingPool > 0)
                    {
                        OnWarning(string.Format("Application pool {0} is still used by {1} applications and cannot be removed", ApplicationPoolName, appsUsingPool));
                    }
                    else
                    {
                        OnVerbose("Application pool " + ApplicationPoolName + " is now unused and will be removed");

                        // remove application pool if it is unused
                        activity.SendProgressRecord("Removing application pool " + ApplicationPoolName);
                        try
                        {
                            // A failure to remove the pool only warns.
                            serverManager.ApplicationPools.Remove(serverManager.ApplicationPools[ApplicationPoolName]);

                            if (!whatIf)
                            {
                                CommitAndWait(serverManager);
                            }
                        }
                        catch (Exception ex)
                        {
                            OnWarning("An error occurred when removing the application pool: " + ex.Message);
                            OnDebug(ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OnError(Knowledgebase.GetUnexpectedIisUninstallError(ex, this));
                OnDebug(ex);
            }
        }

        #endregion

        /// <summary>
        ///     Commits the current state of the serve manager to machine then waits for half a second to let the changes go through
        /// </summary>
        /// <param name="serverManager">Server Manager instance to commit state of</param>
        protected void CommitAndWait(ServerManager serverManager)
        {
            serverManager.CommitChanges();
            // Every commit costs half a second. A full install commits after the pool, after the
            // application, after each virtual path and after the subdirectory setting.
            Thread.Sleep(500);
        }

        /// <summary>
        ///     Overrides ToString() to give insight into the state of the installer
        /// </summary>
        /// <returns>Properties of the instance shown in a string</returns>
        protected override string GetStringRepresentation()
        {
            var props = new List<string>();

            if (!string.IsNullOrEmpty(WebsiteName))
                props.Add("Site: " + WebsiteName);
            if (!string.IsNullOrEmpty(ApplicationPath))
                props.Add("Application: " + ApplicationPath);

            return string.Join(", ", props);
        }
    }
}
