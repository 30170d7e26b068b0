/*
 * A placeholder for when the lifecycle subsystem is off: IsEnabled returns false and every other
 * member throws NotImplementedException, so callers have to read IsEnabled before touching any
 * other property.
 */
using Epic.Release.Administration;

namespace Epic.Release.Distributed.Lifecycle
{
    internal class DisabledLifecycleComponents : ILifecycleComponents
    {
        public bool IsEnabled => false;

        /// <summary>
        /// These explicit implementations keep the throwing members off the class's own surface, so
        /// they can be reached only through ILifecycleComponents.
        /// </summary>
        string ILifecycleComponents.ConfigurationHash => throw new System.NotImplementedException();

        MaintenanceModeStatus ILifecycleComponents.StatusOnServer => throw new System.NotImplementedException();

        ILifecycleManager ILifecycleComponents.LifecycleManager => throw new System.NotImplementedException();

        IUsageMonitor ILifecycleComponents.UsageMonitor => throw new System.NotImplementedException();

        bool ILifecycleComponents.UseExplicitOutOfServiceMaintenanceBehavior => throw new System.NotImplementedException();

        bool ILifecycleComponents.IsStatusReportRequested => throw new System.NotImplementedException();
    }
}
