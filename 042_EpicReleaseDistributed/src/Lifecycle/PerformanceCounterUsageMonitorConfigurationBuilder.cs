namespace Epic.Release.Distributed.Lifecycle
{
    /// <summary>
    /// The configuration builder for the performance counter usage monitor.
    /// </summary>
    public class PerformanceCounterUsageMonitorConfigurationBuilder : UsageMonitorConfigurationBuilder<IPerformanceCounterMonitorConfiguration, PerformanceCounterUsageMonitorBuilder>
	{
	}
}
