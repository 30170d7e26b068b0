/*
 * Sink arguments. Path is read as the log file location.
 */
namespace Epic.Release.Caching.Distributed
{
    public class KuiperCacheServiceSerilogArgsConfig
    {
        public string Path { get; set; }
    }
}
