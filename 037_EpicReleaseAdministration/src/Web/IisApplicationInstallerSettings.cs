/*
 * Holds the options for installing an IIS application. The constructor validates and fixes the
 * site, path, pool and virtual paths. Every other option is a settable property, and several have
 * defaults. CopyFrom builds a new instance from any object implementing the settings interface.
 * That copy is shallow for reference-typed options: lists, dictionaries, the password, the content
 * handler and the authentication settings are assigned by reference, so they stay shared with the
 * source.
 */
using System;
using System.Collections.Generic;
using System.Security;
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;
using Microsoft.Web.Administration;

namespace Epic.Release.Administration.Web
{
    public class IisApplicationInstallerSettings : IIisApplicationInstallerSettings, IIisApplicationInstallerGeneralSettings
    {
        /// <summary>
        /// GetWebsiteName is the first constructor argument, and C# evaluates arguments left to
        /// right. A null source therefore throws ArgumentNullException before any other copyFrom
        /// member is read. The copied values still go through full constructor validation.
        /// </summary>
        public static IisApplicationInstallerSettings CopyFrom(IIisApplicationInstallerSettings copyFrom)
        {
            var settings = new IisApplicationInstallerSettings(GetWebsiteName(copyFrom), copyFrom.ApplicationPath, copyFrom.ApplicationPoolName, new VirtualPathMap(copyFrom.VirtualPaths))
            {
                ApplicationPoolUsername = copyFrom.ApplicationPoolUsername,
                ApplicationPoolUserPassword = copyFrom.ApplicationPoolUserPassword,
                ApplicationPoolIdentityType = copyFrom.ApplicationPoolIdentityType,
                AnonymousUserName = copyFrom.AnonymousUserName,
                SslFlagOption = copyFrom.SslFlagOption,
                Use32BitAppPool = copyFrom.Use32BitAppPool,
                StartAppPoolAfterModification = copyFrom.StartAppPoolAfterModification,

                LoadUserProfile = copyFrom.LoadUserProfile,
                SkipNtfsPermissionSetup = copyFrom.SkipNtfsPermissionSetup,
                DisableAppPoolRecycle = copyFrom.DisableAppPoolRecycle,
                AppPoolRecycleTime = copyFrom.AppPoolRecycleTime,
                ApplicationPoolPrivateMemoryLimitKB = copyFrom.ApplicationPoolPrivateMemoryLimitKB,
                ApplicationPoolRapidFailProtectionMaxCrashes = copyFrom.ApplicationPoolRapidFailProtectionMaxCrashes,

                ContentHandler = copyFrom.ContentHandler,
                Force = copyFrom.Force,
                DefaultDocuments = copyFrom.DefaultDocuments,
                BasicAuthPaths = copyFrom.BasicAuthPaths,
                CustomHeaders = copyFrom.CustomHeaders,

                WebConfigurationSettings = copyFrom.WebConfigurationSettings,
                AuthenticationSettings = copyFrom.AuthenticationSettings,

                AllowSubDirConfig = copyFrom.AllowSubDirConfig
            };

            return settings;
        }

        private static string GetWebsiteName(IIisApplicationInstallerSettings copyFrom)
        {
            if (copyFrom == null)
            {
                throw new ArgumentNullException(nameof(copyFrom));
            }

            return copyFrom.WebsiteName;
        }

        /// <summary>
        /// Checks run in this order: site name, then pool name, then virtual paths. An empty name
        /// throws ArgumentNullException, just like a null one. A non-empty name that fails the
        /// IisFunctions check throws ArgumentException with the name in the message. The
        /// application path is never rejected here; it is passed through
        /// IisFunctions.EnsureValidPathString instead.
        /// </summary>
        public IisApplicationInstallerSettings(string websiteName, string applicationPath, string applicationPoolName, VirtualPathMap virtualPaths)
        {
            if (string.IsNullOrEmpty(websiteName))
            {
                throw new ArgumentNullException(nameof(websiteName));
            }

            if (!IisFunctions.IsValidWebsiteName(websiteName))
            {
                throw new ArgumentException("The website name \"" + websiteName + "\" is invalid.", nameof(websiteName));
            }

            if (string.IsNullOrEmpty(applicationPoolName))
            {
                throw new ArgumentNullException(nameof(applicationPoolName));
            }

            if (!IisFunctions.IsValidAppPoolName(applicationPoolName))
            {
                throw new ArgumentException("The application pool name \"" + applicationPoolName + "\" is invalid.", nameof(applicationPoolName));
            }

            VirtualPaths = virtualPaths ?? throw new ArgumentNullException(nameof(virtualPaths));

            WebsiteName = websiteName;
            ApplicationPath = IisFunctions.EnsureValidPathString(applicationPath);
            ApplicationPoolName = applicationPoolName;
        }

        /// <summary>
        /// These four are fixed once the constructor has validated them; only code inside the class
        /// can change them.
        /// </summary>
        public string WebsiteName { get; private set; }
        public string ApplicationPath { get; private set; }
        public string ApplicationPoolName { get; private set; }
        public VirtualPathMap VirtualPaths { get; private set; }

        /// <summary>
        /// Defaults to the built-in application pool identity unless the caller sets another type.
        /// </summary>
        public ProcessModelIdentityType ApplicationPoolIdentityType { get; set; } = ProcessModelIdentityType.ApplicationPoolIdentity;

        public IReadOnlyList<string> DefaultDocuments { get; set; }
        public IReadOnlyList<string> BasicAuthPaths { get; set; }
        public IReadOnlyDictionary<string, string> CustomHeaders { get; set; }

        /// <summary>
        /// The builder turns these into a PSCredential only when the username is non-empty.
        /// Otherwise the password is ignored.
        /// </summary>
        public string ApplicationPoolUsername { get; set; }
        public SecureString ApplicationPoolUserPassword { get; set; }
        public string AnonymousUserName { get; set; }
        public SslFlagOptions SslFlagOption { get; set; }
        public bool Use32BitAppPool { get; set; }
        /// <summary>
        /// Both of these default to true, so leaving them unset keeps the behaviour on. An explicit
        /// false is needed to turn it off.
        /// </summary>
        public bool StartAppPoolAfterModification { get; set; } = true;
        public bool LoadUserProfile { get; set; } = true;
        public bool SkipNtfsPermissionSetup { get; set; }

        public bool DisableAppPoolRecycle { get; set; }
        /// <summary>
        /// Defaults to 2 when not set.
        /// </summary>
        public int AppPoolRecycleTime { get; set; } = 2;
        /// <summary>
        /// These are nullable, so a caller can leave them without a value, unlike the plain int
        /// above.
        /// </summary>
        public int? ApplicationPoolPrivateMemoryLimitKB { get; set; }
        public int? ApplicationPoolRapidFailProtectionMaxCrashes { get; set; }

        /// <summary>
        /// Defaults to an empty list, so the builder's foreach over it works when the caller adds
        /// nothing. CopyFrom hands the same list instance to the copy.
        /// </summary>
        public IReadOnlyList<IWebConfigurationSetting<IWebConfigurationDocument>> WebConfigurationSettings { get; set; } = new List<IWebConfigurationSetting<IWebConfigurationDocument>>();

        public IContentHandler ContentHandler { get; set; }
        public bool Force { get; set; }

        /// <summary>
        /// Defaults to a fresh AuthenticationSettings object rather than null.
        /// </summary>
        public IAuthenticationSettings AuthenticationSettings { get; set; } = new AuthenticationSettings();

        /// <summary>
        /// This is a nullable bool, so it carries three states: true, false, or unset (null).
        /// </summary>
        public bool? AllowSubDirConfig { get; set; }
    }
}
