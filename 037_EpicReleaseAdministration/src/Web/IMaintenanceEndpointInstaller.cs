using Epic.Release.Deployment;
using Epic.Release.Diagnostics;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Defines the interface necessary to Install maintenance files into an web root
    /// </summary>
    public interface IMaintenanceEndpointInstaller : IInstallable, IAutomationObservable
    {
        /// <summary>
        /// Gets or sets the maintenance status to reflect what should be configured and where
        /// they should be configured to.
        /// </summary>
        MaintenanceModeStatus MaintenanceModeStatus { get; set; }
    }
}
