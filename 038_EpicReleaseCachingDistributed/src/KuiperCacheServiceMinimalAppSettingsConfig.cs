/*
 * Minimal appsettings.json shape, read only to reach the Serilog settings.
 */
namespace Epic.Release.Caching.Distributed
{
    public class KuiperCacheServiceMinimalAppSettingsConfig
    {
        public KuiperCacheServiceMinimalSerilogConfig Serilog { get; set; }
    }
}
