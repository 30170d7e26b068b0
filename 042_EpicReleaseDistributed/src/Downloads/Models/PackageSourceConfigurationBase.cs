/*
 * Fields shared by all package source configurations: identifier, path, grant and expiry times,
 * and throttling preferences.
 */
using System;
using Epic.Release.Deployment;

namespace Epic.Release.Distributed.Downloads.Models
{
    public abstract class PackageSourceConfigurationBase : IPackageSourceConfiguration
    {
        public int Id { get; set; }

        public string Path { get; set; }

        public DateTime GrantTime { get; set; }

        public DateTime ExpiryTime { get; set; }

        public ThrottlingProvider ThrottlingProviderPreference { get; set; }

        public bool PreventWarningsOnUnconfiguredThrottlingSettings { get; set; }
    }
}
