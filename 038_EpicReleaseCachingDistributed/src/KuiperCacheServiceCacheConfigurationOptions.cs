/*
 * Options stored in the cache configuration file, with case-insensitive value equality.
 */
using System;
using System.Collections.Generic;
using Epic.Release.Data;

namespace Epic.Release.Caching.Distributed
{
    public class KuiperCacheServiceCacheConfigurationOptions
    {
        public List<string> KuiperUrls { get; set; } = new List<string>();
        public int CacheCleanupTimeInHours { get; set; }
        public string CacheLocation { get; set; }

        public override bool Equals(object obj)
        {
            return obj is KuiperCacheServiceCacheConfigurationOptions kuiperConfig 
                && EqualityHelper.AreEnumerablesEqual(StringComparer.OrdinalIgnoreCase, KuiperUrls, kuiperConfig.KuiperUrls, true)
                && CacheCleanupTimeInHours == kuiperConfig.CacheCleanupTimeInHours 
                && string.Equals(CacheLocation, kuiperConfig.CacheLocation, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The hash uses the same case-insensitive comparer as Equals, so two objects that compare
        /// equal also hash equal.
        /// </summary>
        public override int GetHashCode()
        {
            return EqualityHelper.CompositeHashCode(
                EqualityHelper.SafeGetCollectionHashCode(StringComparer.OrdinalIgnoreCase, KuiperUrls),
                CacheCleanupTimeInHours.GetHashCode(),
                EqualityHelper.GetSafeStringHashCode(StringComparer.OrdinalIgnoreCase, CacheLocation)
            );
        }
    }
}
