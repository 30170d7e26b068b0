namespace Epic.Release.Distributed.Lifecycle
{
    /// <summary>
    /// The configuration builder for the maintenance endpoint lifecycle manager.
    /// </summary>
    public class MaintenanceEndpointLifecycleConfigurationBuilder : LifecycleManagerConfigurationBuilder<IMaintenanceModeEndpointConfiguration, MaintenanceEndpointLifecycleManagerBuilder>
	{
	}
}
