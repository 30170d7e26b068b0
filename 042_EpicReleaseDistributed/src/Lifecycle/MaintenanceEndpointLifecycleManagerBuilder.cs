/*
 * Turns an endpoint configuration into a MaintenanceEndpointLifecycleManager whose new
 * MaintenanceEndpointInstaller targets the configured WebsiteName. WebsiteName is read directly
 * from the configuration, so the configuration has to be present.
 */
using Epic.Release.Administration.Web;

namespace Epic.Release.Distributed.Lifecycle
{
    public class MaintenanceEndpointLifecycleManagerBuilder : LifecycleManagerBuilderBase<IMaintenanceModeEndpointConfiguration>
    {
        public override ILifecycleManager Build( IMaintenanceModeEndpointConfiguration configuration )
        {
            return new MaintenanceEndpointLifecycleManager( new MaintenanceEndpointInstaller()
            {
                WebsiteName = configuration.WebsiteName
            } );
        }
    }
}
