/*
 * Manages one Windows service as a lifecycle manager: EnterService makes it start automatically
 * and run, and ExitService stops and disables it. Each call opens a fresh service operator,
 * subscribes to it for that call and disposes both afterwards. The boolean result tells whether an
 * action was attempted; false means the service was missing or already in the target state.
 * Timed-out status waits are reported as verbose messages instead of warnings.
 */
using System.ServiceProcess;
using Epic.Release.Diagnostics;
using Epic.Release.Service;

namespace Epic.Release.Distributed.Lifecycle
{
    public class ServiceLifecycleManager : LifecycleManagerBase
    {
        private readonly IServiceOperatorFactory _serviceOperatorFactory;

        public ServiceLifecycleManager( IServiceOperatorFactory serviceOperatorFactory )
        {
            _serviceOperatorFactory = serviceOperatorFactory ?? throw new System.ArgumentNullException(
                                          nameof( serviceOperatorFactory ) );
        }

        public override bool EnterService()
        {
            using ( var serviceOperator = _serviceOperatorFactory.GetServiceOperator() )
            {
                using ( SubscribeTo( serviceOperator ) )
                {
                    // A missing service is an error when entering service but only a warning when
                    // exiting.
                    if ( !serviceOperator.ServiceExists )
                    {
                        OnError( new ServiceDoesNotExistErrorData( serviceOperator.Name, this ) );
                        return false;
                    }

                    // Both conditions must hold to skip the changes. For example, Automatic but
                    // Stopped, or Manual but Running, still goes on to the changes below.
                    var serviceIsEnabled = serviceOperator.StartType == ServiceStartMode.Automatic;
                    var serviceIsRunning = serviceOperator.Status == ServiceControllerStatus.StartPending ||
                                           serviceOperator.Status == ServiceControllerStatus.Running;
                    if ( serviceIsEnabled && serviceIsRunning )
                    {
                        OnVerbose( "The service " + serviceOperator.Name
                                                  + " is already enabled and either started or starting." );
                        return false;
                    }

                    // The start type is set before starting because the service control manager
                    // refuses to start a Disabled service. The start happens only after a true
                    // result from the start type change.
                    if ( serviceOperator.EnsureServiceStartTypeIs( ServiceStartMode.Automatic ) )
                    {
                        serviceOperator.EnsureServiceIsRunning();
                    }

                    // Returns true once the changes were attempted, even when
                    // EnsureServiceStartTypeIs returned false and no start was tried.
                    return true;
                }
            }
        }

        public override bool ExitService()
        {
            using ( var serviceOperator = _serviceOperatorFactory.GetServiceOperator() )
            {
                using ( SubscribeTo( serviceOperator ) )
                {
                    if ( !serviceOperator.ServiceExists )
                    {
                        OnWarning( new ServiceDoesNotExistErrorData( serviceOperator.Name, this ) );
                        return false;
                    }

                    bool serviceIsDisabled = serviceOperator.StartType == ServiceStartMode.Disabled;

                    // StopPending counts as stopped, so a stop already underway on a Disabled
                    // service needs no action.
                    bool serviceIsStopped = serviceOperator.Status == ServiceControllerStatus.Stopped ||
                                            serviceOperator.Status == ServiceControllerStatus.StopPending;

                    if ( serviceIsDisabled && serviceIsStopped )
                    {
                        OnVerbose( "The service " + serviceOperator.Name
                                                  + " is already disabled and either stopped or stopping." );
                        return false;
                    }

                    // Mirrors EnterService in reverse: it stops first, then disables only when the
                    // stop call returned true.
                    if ( serviceOperator.EnsureServiceIsStopped() )
                    {
                        serviceOperator.EnsureServiceStartTypeIs( ServiceStartMode.Disabled );
                    }

                    return true;
                }
            }
        }

        protected override void OnWarning( MessageEventArgs<ErrorData> e )
        {
            // Wait time-outs from the operator are downgraded to verbose messages, and every other
            // warning goes to the base handler.
            if ( e.Message is WaitForStatusTimedOutWarningData statusTimedOutWarningData )
            {
                OnVerbose( $"Service {statusTimedOutWarningData.ServiceName} did not reach status {statusTimedOutWarningData.RequestedStatus} after {statusTimedOutWarningData.Timeout.TotalSeconds}." );
            }
            else
            {
                base.OnWarning( e );
            }
        }
    }
}
