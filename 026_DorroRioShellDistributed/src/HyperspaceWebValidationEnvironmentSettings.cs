using System;


namespace DorroRio.Shell.Distributed
{
    /// <summary>
    /// One environment to check after deployment. It is Serializable like the settings class that
    /// holds it. No property is validated here.
    /// </summary>
    [Serializable]
    public class HyperspaceWebValidationEnvironmentSettings
    {
        /// <summary>
        /// Gets or sets the uri of the health page for this environment.
        /// </summary>
        public Uri HealthPageUri { get; set; }

        /// <summary>
        /// Gets or sets the name of the website in which Hyperspace web is deployed.
        /// </summary>
        public string WebsiteName { get; set; }

        /// <summary>
        /// Gets or sets the name of the web application in which Hyperspace web is deployed.
        /// </summary>
        public string WebApplicationName { get; set; }
    }
}
