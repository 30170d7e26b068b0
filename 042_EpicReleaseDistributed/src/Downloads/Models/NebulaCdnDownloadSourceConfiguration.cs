/*
 * Nebula CDN package source configuration that adds an authorization key and URL to the shared
 * source fields.
 */
namespace Epic.Release.Distributed.Downloads.Models
{
    public class NebulaCdnDownloadSourceConfiguration : PackageSourceConfigurationBase, INebulaCdnDownloadSourceConfiguration
    {
        public string AuthorizationKey { get; set; }

        public string Url { get; set; }
    }
}
