/*
 * CDN package source configuration that adds a list of full third-party URLs to the shared source
 * fields.
 */
using System.Collections.Generic;

namespace Epic.Release.Distributed.Downloads.Models
{
    public class CdnDownloadSourceConfiguration : PackageSourceConfigurationBase, ICdnDownloadSourceConfiguration
    {
        public IList<ThirdPartyFullUrl> FullThirdPartyUrls { get; set; }
    }
}
