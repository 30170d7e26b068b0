/*
 * Default dependency bundle: each instance creates its own settings provider, health provider and
 * filer once, and the getters return those same objects.
 */
using Epic.EnterpriseMonitoring.ApplicationData;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.ServiceHealth
{
    internal class ServiceHealthMonitorParameters : IServiceHealthMonitorParameters
    {
        public IServiceSettingsProvider ServiceSettingsProvider { get; } = new ServiceSettingsProvider();
        public IServiceHealthProvider ServiceHealthProvider { get; } = new ServiceHealthProvider();
        public IServiceHealthFiler ServiceHealthFiler { get; } = new ServiceHealthFiler();
    }
}
