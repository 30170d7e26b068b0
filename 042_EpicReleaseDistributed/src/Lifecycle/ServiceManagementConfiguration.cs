/*
 * Settable list of service names, each of which becomes a ServiceLifecycleManager in
 * ServiceLifecycleManagerBuilder.
 */
using System.Collections.Generic;

namespace Epic.Release.Distributed.Lifecycle
{
    public class ServiceManagementConfiguration : IServiceManagementConfiguration
    {
        public IReadOnlyCollection<string> ServiceNames { get; set; }
    }
}
