using System;
using Epic.Release.Validation.Web;

namespace Epic.Release.Deployment.Package
{
    /// <summary>
    /// Input required when performing a Web Connectivity Check for deployment validation.
    /// </summary>
    public class WebConnectivityCheckInput
    {
        /// <summary>
        /// The URL to test for connectivity.
        /// </summary>
        public Uri Url { get; set; }

        /// <summary>
        /// The name of the environment being validated.
        /// </summary>
        public string EnvironmentName { get; set; }

        /// <summary>
        /// Configuration specific to the webrequest validation.
        /// </summary>
        public IWebRequestValidationConfiguration WebRequestValidationConfiguration { get; set; }

        /// <summary>
        /// Represents a web request validation
        /// </summary>
        public WebRequestValidation WebRequestValidation { get; set; }
    }
}
