/*
 * A CDN source configuration paired with a set of HTTP status codes that are not to be treated as
 * failures. Its constructor copies each configuration value from another CDN configuration. The
 * status code set is fixed at construction.
 */
using System.Collections.Generic;
using System.Net;

namespace Epic.Release.Distributed.Downloads.Models
{
    class CdnDownloadSourceCheckConfiguration : CdnDownloadSourceConfiguration, ICdnDownloadSourceCheckConfiguration
    {
        public CdnDownloadSourceCheckConfiguration(ICdnDownloadSourceConfiguration configToCopy, ISet<HttpStatusCode> statusCodesToIgnoreAsFailure)
        {
            Id = configToCopy.Id;
            Path = configToCopy.Path;
            // The copied value is assigned as is, so this object and the source configuration
            // refer to the same URL list.
            FullThirdPartyUrls = configToCopy.FullThirdPartyUrls;
            GrantTime = configToCopy.GrantTime;
            ExpiryTime = configToCopy.ExpiryTime;
            ThrottlingProviderPreference = configToCopy.ThrottlingProviderPreference;
            StatusCodesToIgnoreAsFailure = statusCodesToIgnoreAsFailure;
            PreventWarningsOnUnconfiguredThrottlingSettings = 
                configToCopy.PreventWarningsOnUnconfiguredThrottlingSettings;
        }

        /// <summary>
        /// Get-only, so it is set only by the constructor. It is not null-checked there, so it can
        /// be null.
        /// </summary>
        public ISet<HttpStatusCode> StatusCodesToIgnoreAsFailure { get; }
    }
}
