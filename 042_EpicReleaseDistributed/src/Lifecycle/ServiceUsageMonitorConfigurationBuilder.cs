namespace Epic.Release.Distributed.Lifecycle
{
    /// <summary>
    /// The configuration builder for the service usage monitor.
    /// </summary>
    public class ServiceUsageMonitorConfigurationBuilder : UsageMonitorConfigurationBuilder<IServiceUsageConfiguration, ServiceUsageMonitorBuilder>
	{
	}
}
