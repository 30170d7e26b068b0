/*
 * Holds the relative URL paths of the distributed service's API as compile-time constants, along
 * with a UTC Unix epoch value. Most endpoints are built by appending a resource name to one shared
 * prefix. The request classes pick the path they need through their Endpoint override.
 */
using System;

namespace Epic.Release.Distributed.WebRequests
{
    public static class ApiConfig
    {
        /// <summary>
        /// Each concatenated endpoint below is this prefix plus a resource segment. For example,
        /// "api/distributed/v1/" + "updates" gives "api/distributed/v1/updates"; the trailing slash
        /// is what separates the two.
        /// </summary>
        private const string UrlPathPrefix = "api/distributed/v1/";

        /// <summary>
        /// These two paths are written out in full rather than built from the prefix, so changing
        /// the prefix does not change them.
        /// </summary>
        public const string AuthEndpoint = "api/distributed/v1/auth";
        public const string LifecycleEndpoint = "api/distributed/v1/lifecycle";
        public const string RegistrationEndpoint = ApiConfig.UrlPathPrefix + "registration";
        public const string ApplicationRegistrationEndpoint = ApiConfig.UrlPathPrefix + "applicationRegistration";
        /// <summary>
        /// Public on its own, so the bare action name is available separately from PingEndpoint.
        /// </summary>
        public const string PingActionName = "ping";
        public const string PingEndpoint = ApiConfig.UrlPathPrefix + ApiConfig.PingActionName;
        public const string UpdateEndpoint = ApiConfig.UrlPathPrefix + "updates";
        public const string DownloadEndpoint = ApiConfig.UrlPathPrefix + "downloads";
        public const string ValidationEndpoint = ApiConfig.UrlPathPrefix + "validation";
        public const string FeatureEndpoint = ApiConfig.UrlPathPrefix + "feature";
        public const string SystemInformationEndpoint = ApiConfig.UrlPathPrefix + "systemInformation";
        public const string ApplicationFilesEndpoint = ApiConfig.UrlPathPrefix + "applicationFiles";
        public const string VersioningEndpoint = ApiConfig.UrlPathPrefix + "versioning";
        public const string CloudServiceEndpoint = ApiConfig.UrlPathPrefix + "cloudService";
        public const string CollectorAuthEndpoint = ApiConfig.UrlPathPrefix + "collectorAuth";
        public const string PrintingEndpoint = ApiConfig.UrlPathPrefix + "printing";
        
        /// <summary>
        /// Midnight on 1 January 1970, with Kind set to Utc.
        /// </summary>
        public static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
    }
}
