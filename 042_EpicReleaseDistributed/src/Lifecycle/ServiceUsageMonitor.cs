/*
 * Reports whether one Windows service is in use by reading its existence, start type and status
 * through a controller from the supplied factory. Any failure during the check is treated as in
 * use.
 */
using System;
using System.ServiceProcess;
using Epic.Release.Diagnostics;
using Epic.Release.Service;

namespace Epic.Release.Distributed.Lifecycle
{
#pragma warning disable CS0618
    public class ServiceUsageMonitor : AutomationObservableBase, IUsageMonitor
    {
        private readonly ExtendedServiceControllerFactory _serviceControllerFactory;

        public ServiceUsageMonitor(
            string serviceName, ExtendedServiceControllerFactory serviceControllerFactory )
        {
            // An empty name is rejected with ArgumentNullException, just as a null one is.
            if ( string.IsNullOrEmpty( serviceName ) )
            {
                throw new ArgumentNullException( nameof( serviceName ) );
            }

            ServiceName = serviceName;
            _serviceControllerFactory =
                serviceControllerFactory ?? throw new ArgumentNullException( nameof( serviceControllerFactory ) );
        }

        internal string ServiceName { get; }

        public bool CheckWhetherInUse()
        {
            try
            {
                using ( IExtendedServiceController controller = _serviceControllerFactory
                    .GetServiceController( ServiceName ) )
                {
                    // A missing service is never in use; otherwise an Automatic start type or any
                    // status other than Stopped counts. For example, Manual and Running gives
                    // true, Manual and Stopped gives false, and Disabled and StopPending gives
                    // true.
                    return controller.Exists && ( controller.StartType == ServiceStartMode.Automatic
                                                 || controller.Status != ServiceControllerStatus.Stopped );
                }
            }
            catch ( Exception ex )
            {
                OnError( new CheckServiceInUseErrorData( ex, this ) );
                OnDebug( ex );
                OnVerbose(
                    "Status of service " + ServiceName + " cannot be determined at this time. Assuming it is in use." );

                // Returning true on failure keeps a service whose state cannot be read counted as
                // busy rather than idle.
                return true;
            }
        }
    }
#pragma warning restore CS0618
}
