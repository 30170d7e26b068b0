/*
 * One Serilog WriteTo entry, holding its Args.
 */
namespace Epic.Release.Caching.Distributed
{
    public class KuiperCacheServiceSerilogWriteToConfig
    {
        public KuiperCacheServiceSerilogArgsConfig Args { get; set; }
    }
}
