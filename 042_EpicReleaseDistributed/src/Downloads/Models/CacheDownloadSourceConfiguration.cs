using System.Collections.Generic;

namespace Epic.Release.Distributed.Downloads.Models
{
    /// <summary>
    /// A cache server the package sources settings name, with the endpoints that check it holds a file.
    /// </summary>
    public class CacheDownloadSourceConfiguration : CdnDownloadSourceConfiguration, ICacheDownloadSourceConfiguration
    {
        public string CacheCheckEpicPackageFileEndpoint { get; set; }

        public List<ThirdPartyFullUrl> CacheCheckThirdPartyFileEndpoints { get; set; }
    }
}
