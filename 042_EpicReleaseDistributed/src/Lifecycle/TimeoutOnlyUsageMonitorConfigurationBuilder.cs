/*
 * Binds ITimeoutConfiguration to TimeoutOnlyUsageMonitorBuilder, so Build records that builder's
 * type name.
 */
namespace Epic.Release.Distributed.Lifecycle
{
    public class TimeoutOnlyUsageMonitorConfigurationBuilder : UsageMonitorConfigurationBuilder<ITimeoutConfiguration, TimeoutOnlyUsageMonitorBuilder>
    {
    }
}
