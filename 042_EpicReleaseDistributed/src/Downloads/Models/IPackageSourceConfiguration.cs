using System;
using Epic.Release.Deployment;

namespace Epic.Release.Distributed.Downloads.Models
{
    /// <summary>
    /// Interface containing package source info
    /// </summary>
    public interface IPackageSourceConfiguration
    {
        /// <summary>
        /// Gets the unique id of this source.
        /// </summary>
        int Id { get; }

        /// <summary>
        /// Gets or sets the relative path starting at the given source.
        /// </summary>
        string Path { get; set; }

        /// <summary>
        /// Gets the Grant time (epoch) used to connect to the cache server.
        /// </summary>
        DateTime GrantTime { get; }

        /// <summary>
        /// The expiry time (epoch) granted by the cache server.
        /// </summary>
        DateTime ExpiryTime { get; }

        /// <summary>
        /// Determines which throttling provider (BITS or stream) is preferred by a package source configuration.
        /// </summary>
        ThrottlingProvider ThrottlingProviderPreference { get; }

        /// <summary>
        /// Determines whether throttling provider warnings are suppressed when the throttling settings is unset.
        /// </summary>
        bool PreventWarningsOnUnconfiguredThrottlingSettings { get; }
    }
}
