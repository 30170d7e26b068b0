using System;

namespace Epic.CommunityAccess.WebCorps.Administration
{
    /// <summary>
    /// Holds the IIS application, website and package version for one tracking entry. The constants
    /// are the key names those values use in the tracking file.
    /// </summary>
    public class WebCorpsIniSettings
    {
        /// <summary>
        /// The KuiperTrackingFile IIS Web Site entry value
        /// </summary>
        public const string ConfigurationSettingsIniIisWebSiteProperty = "IisWebSite";

        /// <summary>
        /// The KuiperTrackingFile IIS Application entry value
        /// </summary>
        public const string ConfigurationSettingsIniIisApplicationProperty = "IisApplication";

        /// <summary>
        /// The KuiperTrackingFile Epic Environment value
        /// </summary>
        public const string ConfigurationSettingsEpicEnvironmentProperty = "EpicEnvironment";

        /// <summary>
        /// The KuiperTrackingFile Package entry value
        /// </summary>
        public const string ConfigurationSettingsIniPackageProperty = "Version";

        /// <summary>
        /// Parameterized Constructor
        /// </summary>
        /// <param name="iisApplication">The IIS Application name</param>
        /// <param name="iisWebSite">The IIS Web Site name</param>
        /// <param name="version">The version </param>
        public WebCorpsIniSettings(string iisApplication, string iisWebSite, Version version)
        {
            // Values are stored as given; null is not checked here.
            IisApplication = iisApplication;
            IisWebSite = iisWebSite;
            Version = version;
        }

        /// <summary>
        /// The IIS Application name
        /// </summary>
        public string IisApplication { get; }

        /// <summary>
        /// The IIS Web Site name
        /// </summary>
        public string IisWebSite { get; }

        /// <summary>
        /// The version
        /// </summary>
        public Version Version { get; }
    }
}
