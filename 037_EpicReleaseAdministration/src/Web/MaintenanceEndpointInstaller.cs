using System;
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Sets the maintenance status of a website's root application: finds the application's web folder in IIS and
    /// keeps the status file there (<see cref="MaintenanceEndpointFileInstaller"/>).
    /// </summary>
    public class MaintenanceEndpointInstaller : AutomationObservableBase, IMaintenanceEndpointInstaller
    {
        private const string RootApplication = "/";

        private readonly IIisPathOperations _pathOperations;

        public MaintenanceEndpointInstaller()
            : this(new IisPathOperations())
        {
        }

        internal MaintenanceEndpointInstaller(IIisPathOperations pathOperations)
        {
            _pathOperations = pathOperations ?? throw new ArgumentNullException(nameof(pathOperations));
        }

        /// <summary>
        /// The IIS website whose root application holds the maintenance endpoint.
        /// </summary>
        public string WebsiteName { get; set; }

        public MaintenanceModeStatus MaintenanceModeStatus { get; set; }

        public bool HasInstallData => !string.IsNullOrWhiteSpace(WebsiteName);

        public bool HasUninstallData => HasInstallData;

        public InstallationStatus GetStatus() => Run(installer => installer.GetStatus());

        public InstallationStatus Install(bool whatIf, bool isRepair) => Run(installer => installer.Install(whatIf, isRepair));

        public InstallationStatus Uninstall(bool whatIf) => Run(installer => installer.Uninstall(whatIf));

        private InstallationStatus Run(Func<IMaintenanceEndpointFileInstaller, InstallationStatus> action)
        {
            string physicalPath;
            using (SubscribeTo(_pathOperations))
            {
                if (!_pathOperations.GetApplicationPhysicalPath(WebsiteName, RootApplication, out physicalPath))
                {
                    return InstallationStatus.Error;
                }
            }

            var fileInstaller = new MaintenanceEndpointFileInstaller
            {
                PhysicalPath = physicalPath,
                MaintenanceModeStatus = MaintenanceModeStatus
            };
            using (SubscribeTo(fileInstaller))
            {
                return action(fileInstaller);
            }
        }
    }
}
