using System.Collections.Generic;

namespace Epic.Release.Distributed.Downloads.Models
{
    /// <summary>
    /// Interface for downloader with pre-download requirement
    /// </summary>
    public interface ICacheCheckConfiguration
    {
        /// <summary>
        /// gets Cdn downloader configuration settings
        /// </summary>
        List<CdnDownloadSourceConfiguration> CdnConfiguration { get; }

        /// <summary>
        /// gets/sets Nebula Cdn downloader configuration settings
        /// </summary>
        List<NebulaCdnDownloadSourceConfiguration> NebulaCdnConfiguration { get; set; }
    }
}
