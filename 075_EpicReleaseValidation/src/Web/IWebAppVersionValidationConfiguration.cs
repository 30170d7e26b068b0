using System;

namespace Epic.Release.Validation.Web
{
    /// <summary>
    /// Settings for checking that the versioned and version-independent web apps within one website
    /// line up.
    /// </summary>
    public interface IWebAppVersionValidationConfiguration
    {
        /// <summary>
        /// Name of the website containing the versioned web app that will be validated
        /// </summary>
        String WebsiteName { get; }
        /// <summary>
        /// Name of the versioned web app that will be validated
        /// </summary>
        String VersionedWebAppName { get; }

        /// <summary>
        /// Name of the version-independent web app that will be validated and pointed at the versioned web app
        /// </summary>
        String VersionIndependentWebAppName { get; }
    }
}
