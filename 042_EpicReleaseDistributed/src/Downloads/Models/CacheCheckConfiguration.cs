using System;
using System.Collections.Generic;

namespace Epic.Release.Distributed.Downloads.Models
{
    /// <summary>
    /// Marked Serializable. Both lists stay null unless set, so readers must allow for null.
    /// </summary>
    [Serializable]
    class CacheCheckConfiguration : ICacheCheckConfiguration
    {
        /// <summary>
        /// Contains data for CDN locations
        /// </summary>
        public List<CdnDownloadSourceConfiguration> CdnConfiguration { get; set; }

        /// <summary>
        /// Contains data for NebulaCDN locations
        /// </summary>
        public List<NebulaCdnDownloadSourceConfiguration> NebulaCdnConfiguration { get; set; }
    }
}
