/*
 * Drives the maintenance endpoint as a lifecycle manager: each transition sets the installer's
 * MaintenanceModeStatus and installs it unless it already reports Installed. EnterService and
 * StopService both request OutOfService, and ExitService requests InService.
 */
using System;
using Epic.Release.Administration;
using Epic.Release.Administration.Web;
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Lifecycle
{
    public class MaintenanceEndpointLifecycleManager : LifecycleManagerBase
    {
        private readonly IMaintenanceEndpointInstaller _endpointInstaller;

        public MaintenanceEndpointLifecycleManager( IMaintenanceEndpointInstaller endpointInstaller )
        {
            _endpointInstaller = endpointInstaller ?? throw new ArgumentNullException( nameof( endpointInstaller ) );
        }

        public override bool EnterService()
        {
            return UpdateEndpoint( MaintenanceModeStatus.OutOfService );
        }

        public override bool ExitService()
        {
            return UpdateEndpoint( MaintenanceModeStatus.InService );
        }

        public override bool StopService()
        {
            return UpdateEndpoint( MaintenanceModeStatus.OutOfService );
        }

        /// <summary>
        /// Returns true only when Install runs; false means the installer already reported
        /// Installed after the status was assigned. The subscription covers both calls and ends
        /// with the using block.
        /// </summary>
        private bool UpdateEndpoint( MaintenanceModeStatus maintenanceModeStatus )
        {
            using ( SubscribeTo( _endpointInstaller ) )
            {
                _endpointInstaller.MaintenanceModeStatus = maintenanceModeStatus;

                if ( ( (IInstallable)_endpointInstaller ).GetStatus() == InstallationStatus.Installed )
                {
                    return false;
                }

                ( (IInstallable)_endpointInstaller ).Install( false, false );

                return true;
            }
        }
    }
}
