/*
 * Serilog section holding the list of WriteTo sink entries.
 */
namespace Epic.Release.Caching.Distributed
{
    public class KuiperCacheServiceMinimalSerilogConfig
    {
        public KuiperCacheServiceSerilogWriteToConfig[] WriteTo { get; set; }
    }
}
