using System.Collections.Generic;

namespace Epic.Release.Distributed.Downloads.Models
{
    /// <summary>
    /// Cdn download source configuration class
    /// </summary>
    public interface ICdnDownloadSourceConfiguration : IPackageSourceConfiguration
    {
        /// <summary>
        /// list of all the source urls configured for third party files
        /// </summary>
        IList<ThirdPartyFullUrl> FullThirdPartyUrls { get; }
    }
}
