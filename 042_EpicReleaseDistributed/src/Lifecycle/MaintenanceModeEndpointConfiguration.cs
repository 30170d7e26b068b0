/*
 * Settable holder for the website name that MaintenanceEndpointLifecycleManagerBuilder reads.
 */
namespace Epic.Release.Distributed.Lifecycle
{
    public class MaintenanceModeEndpointConfiguration : IMaintenanceModeEndpointConfiguration
    {
        public string WebsiteName { get; set; }
    }
}
