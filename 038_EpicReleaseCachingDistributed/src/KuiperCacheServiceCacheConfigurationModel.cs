/*
 * Root JSON model of the cache configuration file. Its equality and hash both come from the nested
 * options object.
 */
using System;

namespace Epic.Release.Caching.Distributed
{
    public class KuiperCacheServiceCacheConfigurationModel
    {
        public KuiperCacheServiceCacheConfigurationOptions CacheConfiguration { get; set; } = new KuiperCacheServiceCacheConfigurationOptions();

        /// <summary>
        /// Two models are equal when their CacheConfiguration objects are equal under the options'
        /// own Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is KuiperCacheServiceCacheConfigurationModel kuiperCacheConfig
                   && CacheConfiguration.Equals(kuiperCacheConfig.CacheConfiguration);
        }

        public override int GetHashCode()
        {
            return CacheConfiguration.GetHashCode();
        }
    }
}
