using System;
using System.Collections.Generic;

namespace DorroRio.WebBlobService.Distributed
{
    /// <summary>
    /// WebBlobServiceValidation Setttings.
    /// </summary>
    [Serializable]
    public class WebBlobServiceValidationSettings
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WebBlobServiceValidationSettings"/> class.
        /// </summary>
        /// <param name="versionIndependentWebAppNames">The web application names.</param>
        /// <param name="environmentNames">The environment names.</param>
        /// <param name="requireSSL">if set to <c>true</c> http request is https.</param>
        /// <param name="isHealthAPISupported">if set to <c>true</c> supports health API.</param>
        /// <param name="websiteName">The website name.</param>
        /// <param name="versionedWebAppName">The versioned web application name.</param>
        public WebBlobServiceValidationSettings(string[] versionIndependentWebAppNames, string[] environmentNames, bool requireSSL, bool isHealthAPISupported, string websiteName, string versionedWebAppName)
        {
            if (versionIndependentWebAppNames == null)
            {
                throw new ArgumentNullException(nameof(versionIndependentWebAppNames));
            }

            // An empty website or versioned app name would produce an unusable IIS path or health
            // URL, so both are rejected up front.
            if (string.IsNullOrEmpty(websiteName))
            {
                throw new ArgumentNullException(nameof(websiteName));
            }

            if (string.IsNullOrEmpty(versionedWebAppName))
            {
                throw new ArgumentNullException(nameof(versionedWebAppName));
            }

            // The array is exposed as a read-only collection, but the caller's array is kept, not
            // copied, so edits to it remain visible.
            this.VersionIndependentWebAppNames = versionIndependentWebAppNames;
            // Environment names may be an empty array, meaning no health requests are issued, but
            // never null.
            this.EnvironmentNames = environmentNames ?? throw new ArgumentNullException(nameof(environmentNames));
            // RequireSSL only selects https over http for the health URLs; certificate errors are
            // still ignored by the request validation.
            this.RequireSSL = requireSSL;
            this.IsHealthAPISupported = isHealthAPISupported;
            this.WebsiteName = websiteName;
            this.VersionedWebAppName = versionedWebAppName;
        }

        /// <summary>
        /// Gets the version independent webApp name.
        /// </summary>
        public IReadOnlyCollection<string> VersionIndependentWebAppNames { get; }

        /// <summary>
        /// Gets the environment names.
        /// </summary>
        public IReadOnlyCollection<string> EnvironmentNames { get; }

        /// <summary>
        /// Gets a value indicating whether [require SSL].
        /// </summary>
        public bool RequireSSL { get; }

        /// <summary>
        /// Gets a value indicating whether web blob service has health API.
        /// </summary>
        public bool IsHealthAPISupported { get; }

        /// <summary>
        /// Gets the WebsiteName.
        /// </summary>
        public string WebsiteName { get; }

        /// <summary>
        /// Gets the VersionedWebAppName.
        /// </summary>
        public string VersionedWebAppName { get; }
    }
}
