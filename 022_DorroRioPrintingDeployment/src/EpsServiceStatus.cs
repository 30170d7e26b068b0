/*
 * Immutable snapshot of a service's state: the Windows status, the maintenance action from the
 * token file, and which controller style produced it.
 */
using System.ServiceProcess;

namespace DorroRio.Printing.Deployment
{
    public class EpsServiceStatus
    {
        public EpsServiceStatus(ServiceControllerStatus status, MaintModeAction? maintenanceModeStatus, EpsControllerVersion epsControllerVersion)
        {
            Status = status;
            MaintenanceModeStatus = maintenanceModeStatus;
            EpsControllerVersion = epsControllerVersion;
        }

        public ServiceControllerStatus Status { get; }

        /// <summary>
        /// Null when no maintenance file was found.
        /// </summary>
        public MaintModeAction? MaintenanceModeStatus { get; }

        public EpsControllerVersion EpsControllerVersion { get; }
    }
}
