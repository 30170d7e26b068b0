/*
 * Ranks file-logging detail from None, which its description marks as disabled, up to High, with
 * the numbers rising as verbosity rises.
 */
using System.ComponentModel;

namespace DorroRio.PoolManager.Shared.Distributed.Configuration
{
    public enum LoggingVerbosityLevel
    {
        [Description("File logging is disabled")]
        None = 0,
        [Description("Low-verbosity logging is enabled")]
        Low = 1,
        [Description("Logging is enabled")]
        Normal = 2,
        [Description("High-verbosity logging is enabled")]
        High = 3
    }
}
