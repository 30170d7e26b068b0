using System;

namespace DorroRio.Bca.Web.Distributed
{
    /// <summary>
    /// Settings class for basic validaiton sets on BCA Web installation.
    /// </summary>
    [Serializable]
    public class BcaWebValidationSettings
    {
        /// <summary>
        /// Gets or sets the name of the BCA Web Windows service.
        /// </summary>
        public string ServiceName { get; set; }

        /// <summary>
        /// Gets or sets the name of the BCA Web IIS website.
        /// </summary>
        public string WebsiteName { get; set; }

        /// <summary>
        /// Gets or sets the name of the BCA Web App IIS application.
        /// </summary>
        public string ApplicationName { get; set; }
    }
}
