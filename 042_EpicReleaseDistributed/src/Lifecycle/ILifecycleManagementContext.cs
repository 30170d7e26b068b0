using Epic.Release.Administration;
using System;

namespace Epic.Release.Distributed.Lifecycle
{
    /// <summary>
    /// Represents the state of the availability management system after the resources from the most recent participant in the lifecycle have been released.
    /// </summary>
    /// <remarks>
    /// This means that this state does not represent the state while availability management or maintenance is in progress, only when
    /// it is complete.
    /// </remarks>
    public interface ILifecycleManagementContext
    {
        /// <summary>
        /// Gets the timestamp of the most recently executed action (entry, exit, or stop).
        /// </summary>
        DateTime? LastMaintenanceActionTimestamp { get; }

        /// <summary>
        /// Gets the last successful reported status.
        /// </summary>
        MaintenanceModeStatus ReportedStatus { get; }

        /// <summary>
        /// Gets the hash of the last configuration that fully executed, according to its implicit logic, generally to entry, exit, or stop.
        /// </summary>
        /// <remarks>
        /// The entry, exit, and or stop actions may be just one component of the availability/maintenance system's complex algorithmic logic.
        /// This means the value of this property should be populated once an action is performed that persists across subsequent
        /// executions of the Distributed client rather than a subset of previously-executed components. A good example would be the entry into, or exit from,
        /// a resource to put it into or out of service respectively. This could be disabling/enabling a Load Balancer pool member, which requires communicating
        /// across the network. Subsequent actions could react to the changed state of that pool member, which means that the value of this property
        /// should be set once the host is no longer receiving traffic and has no-opped (e.g. gone into a maintenance profile), or it should be set when the
        /// host's load balancer pool member is re-enabled. THe property should generally not be filled in if the only action taken was to stop services
        /// or perform diagnostic validation (i.e. cache or performance counter checks). This means that the value of this property should only reflect
        /// something that will survive within the Distributed application life cycle. Services that may only last during the runtime of the Distributed.exe
        /// process may conflict with the hash here.
        /// </remarks>
        string LastConfigurationHashIfSuccessful { get; }
    }
}
