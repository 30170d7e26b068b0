/*
 * Reads an existing IIS website application back into an IisApplicationInstaller, filling in pool,
 * identity, recycling, virtual path, SSL, anonymous user, authentication and subdirectory config
 * values. The constructor runs extraction at once inside a shared ServerManager. The steps run in
 * a fixed order because each one uses fields that earlier steps set: the site, then the
 * application, then the pool and paths, then the applicationHost values. Any exception is kept in
 * ExtractionError rather than thrown, and the presence flags show how far the lookup got.
 */
using System;
using System.Linq;
using System.Security.Principal;
using Epic.Release.Security;
using Microsoft.Web.Administration;

namespace Epic.Release.Administration.Web
{
    internal class IisApplicationExtractor
    {
        /// <summary>
        /// Receives each extracted value and is exposed through IisInstaller only when extraction
        /// succeeded.
        /// </summary>
        private IisApplicationInstaller _iisInstaller;
        /// <summary>
        /// Assigned for the duration of ExtractInternal and disposed at its end, so the helper
        /// steps must run only inside that using block.
        /// </summary>
        private ServerManager _serverManager;
        private Site _website;
        private Application _application;
        private Configuration _appHostConfiguration;

        public IisApplicationExtractor(string websiteName, string applicationPath)
        {
            _iisInstaller = new IisApplicationInstaller();
            _iisInstaller.WebsiteName = websiteName;
            _iisInstaller.ApplicationPath = applicationPath;
            // Extraction happens here, so callers check ExtractSucceeded or ExtractionError right
            // after construction.
            Extract();
        }

        public bool ExtractSucceeded => (ExtractionError == null);

        public bool WebsitePresent { get; private set; }

        public bool ApplicationPresent { get; private set; }

        public bool ApplicationPoolPresent { get; private set; }

        /// <summary>
        /// Returns null after a failure so that a partly filled installer is never handed out.
        /// </summary>
        public IisApplicationInstaller IisInstaller => ExtractSucceeded ? _iisInstaller : null;

        public Exception ExtractionError { get; private set; }

        private void Extract()
        {
            try
            {
                ExtractInternal();
                ExtractionError = null;
            }
            catch (Exception ex)
            {
                // Flags set before the failure stay true; for example, when only the application
                // is missing, WebsitePresent is true and ApplicationPresent is false.
                ExtractionError = ex;
            }
        }

        private void ExtractInternal()
        {
            using (var serverManager = _serverManager = new ServerManager())
            {
                ExtractAndValidateWebsite();
                ExtractAndValidateApplication();
                ExtractApplicationPoolData();
                ExtractVirtualPaths();
                ExtractExtendedAppData();
            }
        }

        private void ExtractAndValidateWebsite()
        {
            _website = _serverManager.Sites[_iisInstaller.WebsiteName];
            if (_website == null)
            {
                throw new InvalidOperationException(string.Format("Website {0} does not exist.", _iisInstaller.WebsiteName));
            }
            WebsitePresent = true;
        }

        private void ExtractAndValidateApplication()
        {
            // The lookup key is the application path relative to the site, such as "/app".
            _application = _website.Applications[_iisInstaller.ApplicationPath];
            if (_application == null)
            {
                throw new InvalidOperationException(string.Format("Application {0} does not exist in website {1}.", _iisInstaller.ApplicationPath, _iisInstaller.WebsiteName));
            }
            ApplicationPresent = true;
        }

        private void ExtractApplicationPoolData()
        {
            _iisInstaller.ApplicationPoolName = _application.ApplicationPoolName;
            ApplicationPool appPool = _serverManager.ApplicationPools[_iisInstaller.ApplicationPoolName];
            ApplicationPoolDefaults defaults = _serverManager.ApplicationPoolDefaults;
            // A missing pool is not an error: ApplicationPoolPresent stays false, only the pool
            // name is recorded, and the remaining steps still run.
            if (appPool == null)
            {
                return;
            }

            ApplicationPoolPresent = true;

            // We don't want to extract credentials for built-in app pool accounts.
            _iisInstaller.ApplicationPoolIdentityType = appPool.ProcessModel.IdentityType;
            if (_iisInstaller.ApplicationPoolIdentityType == ProcessModelIdentityType.SpecificUser)
            {
                _iisInstaller.ApplicationPoolCredential = CredentialHelper.PlainToPSCred(appPool.ProcessModel.UserName, appPool.ProcessModel.Password);
            }

            // Only the first scheduled restart is kept, and only its hour, so a 03:30 schedule
            // becomes 3.
            var schedule = appPool.Recycling.PeriodicRestart.Schedule.FirstOrDefault();
            if (schedule != null)
            {
                _iisInstaller.AppPoolRecycleTime = schedule.Time.Hours;
            }

            // The private memory and max-crash limits are copied only when they differ from the
            // server's pool defaults, and the installer's values are left untouched otherwise. The
            // casts narrow the values to int.
            if (appPool.Recycling.PeriodicRestart.PrivateMemory != defaults.Recycling.PeriodicRestart.PrivateMemory)
            {
                _iisInstaller.ApplicationPoolPrivateMemoryLimitKB = (int)appPool.Recycling.PeriodicRestart.PrivateMemory;
            }

            if (appPool.Failure.RapidFailProtectionMaxCrashes != defaults.Failure.RapidFailProtectionMaxCrashes)
            {
                _iisInstaller.ApplicationPoolRapidFailProtectionMaxCrashes = (int)appPool.Failure.RapidFailProtectionMaxCrashes;
            }

            _iisInstaller.Use32BitAppPool = appPool.Enable32BitAppOnWin64;
        }

        private void ExtractVirtualPaths()
        {
            _iisInstaller.VirtualPaths = new VirtualPathMap(_application.VirtualDirectories);
        }

        private void ExtractExtendedAppData()
        {
            // Read once and shared by the later helpers that query applicationHost.config.
            _appHostConfiguration = _serverManager.GetApplicationHostConfiguration();
            ExtractSslRequirement();
            ExtractAnonymousUsername();
            ExtractAuthenticationOverrides();
            ExtractAllowSubDirConfig();
        }

        private void ExtractSslRequirement()
        {
            bool requiresSsl = IisFunctions.VirtualPathRequiresSsl(_serverManager, GetApplicationPathForAppHostConfig());
            if (requiresSsl)
            {
                _iisInstaller.SslFlagOption = SslFlagOptions.Ssl;
            }
            else
            {
                _iisInstaller.SslFlagOption = SslFlagOptions.None;
            }
        }

        private void ExtractAnonymousUsername()
        {
            var section = _appHostConfiguration.GetSection(@"system.webServer/security/authentication/anonymousAuthentication", GetApplicationPathForAppHostConfig());
            // A null userName attribute leaves AnonymousUserName null.
            _iisInstaller.AnonymousUserName = section["userName"]?.ToString();
        }

        private void ExtractAuthenticationOverrides()
        {
            AuthenticationValues authValues;
            // AuthenticationSettings is set only when an override is required; otherwise the
            // installer keeps its existing value.
            if (IisFunctions.VirtualPathRequiresAuthenticationOverride(_serverManager, GetApplicationPathForAppHostConfig(), out authValues))
            {
                _iisInstaller.AuthenticationSettings = new AuthenticationSettings
                {
                    EnableOverride = true,
                    AuthenticationValues = authValues
                };
            }
        }

        private string GetApplicationPathForAppHostConfig()
        {
            // This is plain concatenation: site "Default Web Site" and path "/app" give "Default
            // Web Site/app", so the application path is expected to start with a slash.
            return _iisInstaller.WebsiteName + _iisInstaller.ApplicationPath;
        }

        private void ExtractAllowSubDirConfig()
        {
            IIisPathOperations pathOps = new IisPathOperations();
            _iisInstaller.AllowSubDirConfig = pathOps.GetAllowSubDirConfig(_serverManager, _iisInstaller.WebsiteName, _iisInstaller.ApplicationPath);
        }
    }
}
