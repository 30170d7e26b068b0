/*
 * Describes one deployed web app instance; only the active version gets version and health checks.
 */
namespace Epic.Reporting.Analytical.BIRestfulWebServer.Distributed
{
    public class BIRestfulInstance
    {
        public bool UseHttps { get; set; }

        public string WebsiteName { get; set; }

        public string ApplicationName { get; set; }

        public string VersionIndependentApplicationName { get; set; }

        public bool IsActiveVersion { get; set; }
    }
}
