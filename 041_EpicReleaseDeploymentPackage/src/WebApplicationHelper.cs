/*
 * Builds an IIS application installer from web application metadata and registers it with a
 * deployment package. The two public overloads differ only in how they choose the application pool
 * identity: one takes an existing credential, the other wraps a username and password into a
 * PSCredential. Both hand off to AddIisInstallerInternal, which looks up the application's name
 * and source folder in the package, fills in pool, path and runtime options, appends web.config
 * settings in a fixed order and finally calls package.AddIisInstaller. If the package has no entry
 * for the application id, nothing is added and no error is raised.
 */
using System;
using System.Collections.Generic;
using Epic.Release.Administration;
using Epic.Release.Administration.Web;
using Epic.Release.Applications;

namespace Epic.Release.Deployment.Package
{
    /// <summary>
    /// Used to add websites and applications to the deployment
    /// package.
    /// </summary>
    internal static class WebApplicationHelper
    {
        /// <summary>
        /// Adds an IIS application installer to the package.
        /// </summary>
        public static void AddIisInstaller(DeploymentPackage package, IWebApplicationInfo webApplicationInfo, IEnumerable<IWebConfigurationSetting<IWebConfigurationDocument>> additionalWebConfigurationSettings, NetworkDirectorySetPermissionBehavior directorySetPermissionBehavior)
        {
            // A null credential selects the built-in pool identity; any credential selects
            // SpecificUser and is passed through unchanged.
            var appPoolIdentityType = webApplicationInfo.ApplicationPoolCredential == null ? Microsoft.Web.Administration.ProcessModelIdentityType.ApplicationPoolIdentity : Microsoft.Web.Administration.ProcessModelIdentityType.SpecificUser;
            AddIisInstallerInternal(package, webApplicationInfo, webApplicationInfo.ApplicationPoolCredential, appPoolIdentityType, additionalWebConfigurationSettings, directorySetPermissionBehavior);
        }

        /// <summary>
        /// Adds an IIS application installer to the package.
        /// </summary>
        public static void AddIisInstaller(DeploymentPackage package, IWebApplicationConfigurationInfo webApplicationConfigurationInfo, IEnumerable<IWebConfigurationSetting<IWebConfigurationDocument>> additionalWebConfigurationSettings, NetworkDirectorySetPermissionBehavior directorySetPermissionBehavior)
        {
            System.Management.Automation.PSCredential appPoolCredential;
            Microsoft.Web.Administration.ProcessModelIdentityType appPoolIdentityType;
            // A null or empty username means pool identity and the password is ignored; otherwise
            // username and password are wrapped in a new PSCredential.
            if (string.IsNullOrEmpty(webApplicationConfigurationInfo.ApplicationPoolUsername))
            {
                appPoolCredential = null;
                appPoolIdentityType = Microsoft.Web.Administration.ProcessModelIdentityType.ApplicationPoolIdentity;
            }
            else
            {
                appPoolCredential =
                    new System.Management.Automation.PSCredential(
                        webApplicationConfigurationInfo.ApplicationPoolUsername,
                        webApplicationConfigurationInfo.ApplicationPoolUserPassword);
                appPoolIdentityType = Microsoft.Web.Administration.ProcessModelIdentityType.SpecificUser;
            }

            AddIisInstallerInternal(package, webApplicationConfigurationInfo, appPoolCredential, appPoolIdentityType, additionalWebConfigurationSettings, directorySetPermissionBehavior);
        }


        private static void AddIisInstallerInternal(
            DeploymentPackage package, IBasicWebApplicationInfo webApplicationInfo, System.Management.Automation.PSCredential appPoolCredential, Microsoft.Web.Administration.ProcessModelIdentityType appPoolIdentityType,
            IEnumerable<IWebConfigurationSetting<IWebConfigurationDocument>> additionalWebConfigurationSettings,
            NetworkDirectorySetPermissionBehavior directorySetPermissionBehavior)
        {
            // Callers must also pass a non-null additionalWebConfigurationSettings, which may be
            // empty, because the foreach below enumerates it.
            if (package == null) throw new ArgumentNullException(nameof(package));
            if (webApplicationInfo == null) throw new ArgumentNullException(nameof(webApplicationInfo));

            KeyValuePair<string, string> applicationNameAndSourcePath;
            // The aggregate info maps the application id to its name (Key) and source folder
            // (Value); an unknown id leaves the package untouched.
            if (!package.AggregatePackageInfo.TryGetWebApplicationNamePath(webApplicationInfo.WebApplicationId, out applicationNameAndSourcePath))
            {
                return;
            }

            string applicationName = applicationNameAndSourcePath.Key;
            string sourceDirectory = applicationNameAndSourcePath.Value;

            // Example: root path "apps" and name "Site" give ApplicationPath "apps/Site", while an
            // empty root gives "Site". The pool is named after the application, and one virtual
            // path maps the application root (empty path) to the source folder.
            var webApplicationInstaller =
                new IisApplicationInstaller()
                {
                    ApplicationPath =
                        string.IsNullOrEmpty(webApplicationInfo.ApplicationRootPath)
                            ? applicationName
                            : webApplicationInfo.ApplicationRootPath + "/" + applicationName,
                    ApplicationPoolName = applicationName,
                    ApplicationPoolCredential = appPoolCredential,
                    ApplicationPoolIdentityType = appPoolIdentityType,
                    Force = package.Force,
                    SslFlagOption = webApplicationInfo.SslFlagOption,
                    Use32BitAppPool = webApplicationInfo.Use32BitAppPool,
                    SkipNtfsPermissionSetup = webApplicationInfo.SkipNtfsPermissionSetup,
                    DisableAppPoolRecycle = webApplicationInfo.DisableAppPoolRecycle,
                    ApplicationPoolPrivateMemoryLimitKB =
                        webApplicationInfo.ApplicationPoolPrivateMemoryLimitKB,
                    ApplicationPoolRapidFailProtectionMaxCrashes = webApplicationInfo.ApplicationPoolRapidFailProtectionMaxCrashes,
                    VirtualPaths =
                        new VirtualPathMap(new VirtualPath[]
                        {
                            new VirtualPath(@"", sourceDirectory)
                        }),
                    WebsiteName = webApplicationInfo.WebsiteName,
                    AllowSubDirConfig = webApplicationInfo.AllowSubDirConfig
                };

            // Only values 0 through 23 are copied; anything else, such as -1 or 24, leaves the
            // installer's AppPoolRecycleTime as it was.
            if (webApplicationInfo.AppPoolRecycleTime >= 0 && webApplicationInfo.AppPoolRecycleTime <= 23)
            {
                webApplicationInstaller.AppPoolRecycleTime = webApplicationInfo.AppPoolRecycleTime;
            }

            // Add web.config env setting
            AddWebConfigEnvironmentSetting(webApplicationInfo, package, webApplicationInstaller);

            // Update trace log directory
            if (!string.IsNullOrEmpty(webApplicationInfo.TraceXDirectory))
            {
                // The directory is formatted against the package. The diagnostics setting gets the
                // pool username, which is null when the pool runs under its own identity, along
                // with the caller's permission behaviour.
                var traceLogDirectoryHelper = new TraceLogDirectoryHelper();
                var traceLogDirectory = traceLogDirectoryHelper.FormatTraceLogDirectoryPath(webApplicationInfo.TraceXDirectory, package);
                webApplicationInstaller.WebConfigurationSettings.Add(
                    new WebConfigurationEpicWebDiagnostics<IWebConfigurationDocument>(traceLogDirectory, appPoolCredential?.UserName)
                    {
                        DirectorySetPermissionBehavior = directorySetPermissionBehavior
                    });
            }


            // The static-generation flag and the key values are passed on as given; nothing here
            // inspects them.
            if (!webApplicationInfo.SkipMachineKeySetup)
            {
                webApplicationInstaller.WebConfigurationSettings.Add(
                    new MachineKeySetting(
                        webApplicationInfo.GenerateStaticMachineKeys,
                        webApplicationInfo.MachineDecryptionKey,
                        webApplicationInfo.MachineValidationAlgorithm,
                        webApplicationInfo.MachineValidationKey));
            }

            // Add app-initialization node
            webApplicationInstaller.WebConfigurationSettings.Add(
                new ApplicationInitializationSetting());

            // Add consumer specified settings
            foreach (var webConfigurationSetting in additionalWebConfigurationSettings)
            {
                // Caller settings go in after the environment, diagnostics, machine key and
                // application-initialization settings, and before the authentication settings.
                webApplicationInstaller.WebConfigurationSettings.Add(webConfigurationSetting);
            }

            // Authentication setting
            if (webApplicationInfo.UseWindowsAuthentication != null || webApplicationInfo.UseAnonymousAuthentication != null)
            {
                // The flags record which authentication kinds were specified, not which are
                // enabled: UseWindowsAuthentication = false still adds Windows to the flags, with
                // Enable false on its setting.
                var authenticationValues = AuthenticationValues.None;

                if (webApplicationInfo.UseWindowsAuthentication != null)
                {
                    webApplicationInstaller.WebConfigurationSettings.Add(
                        new ModifyWindowsAuthentication()
                        {
                            Enable = webApplicationInfo.UseWindowsAuthentication.Value
                        });
                    authenticationValues |= AuthenticationValues.Windows;
                }

                if (webApplicationInfo.UseAnonymousAuthentication != null)
                {
                    webApplicationInstaller.WebConfigurationSettings.Add(
                        new ModifyAnonymnousAuthentication()
                        {
                            Enable = webApplicationInfo.UseAnonymousAuthentication.Value
                        });
                    authenticationValues |= AuthenticationValues.Anonymous;
                }

                // Set only when at least one of the two options is non-null; with both null, no
                // authentication entries are added and the installer keeps whatever
                // AuthenticationSettings it had.
                webApplicationInstaller.AuthenticationSettings =
                    new AuthenticationSettings()
                    {
                        EnableOverride = true,
                        AuthenticationValues = authenticationValues,
                    };
            }

            // Add the web application installer to the package.
            package.AddIisInstaller(webApplicationInfo.WebApplicationId, webApplicationInstaller);
        }

        /// <summary>
        /// Adds an appSetting that carries the package's EnvironmentName variable under the key
        /// named by WebConfigEnvironmentSettingKey. It runs before the other web.config additions
        /// in AddIisInstallerInternal, so Remove only sees entries the installer already held.
        /// </summary>
        private static void AddWebConfigEnvironmentSetting(IBasicWebApplicationInfo webAppInfo, DeploymentPackage package,
            IisApplicationInstaller iisInstaller)
        {
            string value;

            // Both a key name and an EnvironmentName variable are required; if either is missing,
            // no setting is added.
            if (!string.IsNullOrEmpty(webAppInfo.WebConfigEnvironmentSettingKey) && package.AggregatePackageInfo.TryGetVariable("EnvironmentName", out value))
            {
                // For any other key, an EcfLogicalEnvironmentId entry built with the same value is
                // passed to Remove first; when the configured key is EcfLogicalEnvironmentId
                // itself, nothing is removed and the entry is simply added.
                if (webAppInfo.WebConfigEnvironmentSettingKey != "EcfLogicalEnvironmentId")
                {
                    iisInstaller.WebConfigurationSettings.Remove(
                        new WebConfigurationAppSetting<IWebConfigurationDocument>("EcfLogicalEnvironmentId", value));
                }
                iisInstaller.WebConfigurationSettings.Add(
                   new WebConfigurationAppSetting<IWebConfigurationDocument>(webAppInfo.WebConfigEnvironmentSettingKey, value));
            }
        }
    }
}
