namespace Epic.Release.Distributed.Lifecycle
{
    /// <summary>
    /// The configuration builder for the service lifecycle manager.
    /// </summary>
	public class ServiceLifecycleConfigurationBuilder : LifecycleManagerConfigurationBuilder<IServiceManagementConfiguration, ServiceLifecycleManagerBuilder>
	{
	}
}
