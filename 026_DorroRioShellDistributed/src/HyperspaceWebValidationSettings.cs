using System;
using System.Collections.Generic;


namespace DorroRio.Shell.Distributed
{
    /// <summary>
    /// Health pages to check after deployment. HealthPageUris is the obsolete flat list, and
    /// Environments pairs each page with its site and application names. Neither is checked for
    /// null.
    /// </summary>
    [Serializable]
    public class HyperspaceWebValidationSettings
    {
        /// <summary>
        /// Gets or sets the uris of the health-check endpoint that can be used to validation in each environment a server is present in
        /// </summary>
        [Obsolete("Use Environments instead. This property is deprecated in May 2019. Evaluate removing this property after Aug 2019 is released.")]
        public IEnumerable<Uri> HealthPageUris { get; set; }

        /// <summary>
        /// Gets or sets the environments to validate site binding health checks for.
        /// </summary>
        public IEnumerable<HyperspaceWebValidationEnvironmentSettings> Environments { get; set; }
    }
}
