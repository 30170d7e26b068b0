/*
 * Holds both parts of a web and service configuration. Each property is read-only and starts as a
 * new instance, so it is never null; callers fill it in by setting its members, and the explicit
 * interface members return these same objects.
 */
namespace Epic.Release.Distributed.Lifecycle
{
    public class WebAndServiceManagerConfiguration : IWebAndServiceManagerConfiguration
    {
        IMaintenanceModeEndpointConfiguration IWebAndServiceManagerConfiguration.EndpointConfiguration => EndpointConfiguration;

        IServiceManagementConfiguration IWebAndServiceManagerConfiguration.ServiceConfiguration => ServiceConfiguration;

        public MaintenanceModeEndpointConfiguration EndpointConfiguration { get; } =
            new MaintenanceModeEndpointConfiguration();

        public ServiceManagementConfiguration ServiceConfiguration { get; } = new ServiceManagementConfiguration();
    }
}
