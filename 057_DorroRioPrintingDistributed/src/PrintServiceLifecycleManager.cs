/*
 * Switches one Windows print service on or off as part of a lifecycle. Entering makes the service
 * start automatically and run; exiting makes it start manually and stop. Each call opens its own
 * service operator and returns false without acting when the service is absent, its status cannot
 * be read, or it is already in the wanted state. When the controller reports the maintenance-file
 * version, the service is run or stopped by setting a maintenance mode action; otherwise it is
 * started or stopped directly. Status-wait timeout warnings are logged as verbose messages.
 */
using DorroRio.Printing.Deployment;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.Lifecycle;
using Epic.Release.Service;
using System;
using System.ServiceProcess;
using Epic.Release;

namespace DorroRio.Printing.Distributed
{
    internal class PrintServiceLifecycleManager : LifecycleManagerBase
    {
        /// <summary>
        /// The builder creates all three helpers for the same service name.
        /// </summary>
        private readonly EpsServiceModeSetter _serviceModeSetter;
        private readonly EpsServiceStatusGetter _statusGetter;
        private readonly IServiceOperatorFactory _serviceOperatorFactory;

        public PrintServiceLifecycleManager(EpsServiceModeSetter serviceModeSetter, EpsServiceStatusGetter statusGetter,
            IServiceOperatorFactory serviceOperatorFactory)
        {
            _serviceModeSetter = serviceModeSetter ?? throw new ArgumentNullException(nameof(serviceModeSetter));
            _statusGetter = statusGetter ?? throw new ArgumentNullException(nameof(statusGetter));
            _serviceOperatorFactory =
                serviceOperatorFactory ?? throw new ArgumentNullException(nameof(serviceOperatorFactory));
        }

        /// <summary>
        /// Returns true only when it went on to the enable steps. A missing service also raises an
        /// error.
        /// </summary>
        public override bool EnterService()
        {
            using (IServiceOperator operations = _serviceOperatorFactory.GetServiceOperator())
            {
                using (SubscribeTo(operations))
                {
                    if (!operations.ServiceExists)
                    {
                        OnError(new ServiceDoesNotExistErrorData(operations.Name, this));
                        return false;
                    }

                    // A null status means the status could not be read, and returning here keeps
                    // the code below from reading its fields.
                    var status = GetServiceStatus();
                    if (status == null)
                    {
                        return false;
                    }

                    if (operations.StartType == ServiceStartMode.Automatic)
                    {
                        if (status.Status == ServiceControllerStatus.Running ||
                            status.Status == ServiceControllerStatus.StartPending)
                        {
                            // No maintenance mode, or a Run or Start mode, counts as already on. A
                            // running service in Stop mode falls through and is set to Run again.
                            if (!status.MaintenanceModeStatus.HasValue ||
                                (status.MaintenanceModeStatus.Value == MaintModeAction.Run ||
                                 status.MaintenanceModeStatus.Value == MaintModeAction.Start))
                            {
                                OnVerbose("The service " + operations.Name +
                                          " is already enabled and either started or starting.");
                                return false;
                            }
                        }
                    }

                    // The service is started only after its start type is confirmed as Automatic.
                    if (operations.EnsureServiceStartTypeIs(ServiceStartMode.Automatic))
                    {
                        // Maintenance-file controllers are started by setting the Run action
                        // instead of through the service operator.
                        if (status.EpsControllerVersion == EpsControllerVersion.MaintenanceFileVersion)
                        {
                            using (SubscribeTo(_serviceModeSetter))
                            {
                                _serviceModeSetter.Action = MaintModeAction.Run;
                                _serviceModeSetter.Execute();
                            }
                        }
                        else
                        {
                            operations.EnsureServiceIsRunning();
                        }
                    }

                    return true;
                }
            }
        }

        

        /// <summary>
        /// Mirrors EnterService, except that a missing service raises only a warning and the target
        /// start type is Manual.
        /// </summary>
        public override bool ExitService()
        {
            using (IServiceOperator operations = _serviceOperatorFactory.GetServiceOperator())
            {
                using (SubscribeTo(operations))
                {
                    if (!operations.ServiceExists)
                    {
                        OnWarning(new ServiceDoesNotExistErrorData(operations.Name, this));
                        return false;
                    }

                    var status = GetServiceStatus();
                    if (status == null)
                    {
                        return false;
                    }

                    // Only a service that does not start automatically can count as already off.
                    // An automatic service, even a stopped one, still has its start type changed.
                    if (operations.StartType != ServiceStartMode.Automatic)
                    {
                        if (status.Status == ServiceControllerStatus.StopPending ||
                            status.Status == ServiceControllerStatus.Stopped)
                        {
                            // No maintenance mode, or a Stop mode, counts as off. A Run or Start
                            // mode sends the call on to the stop steps.
                            if (!status.MaintenanceModeStatus.HasValue ||
                                status.MaintenanceModeStatus.Value == MaintModeAction.Stop)
                            {
                                OnVerbose("The service " + operations.Name +
                                          " is already either stopped or stopping and will not start automatically.");
                                return false;
                            }
                        }
                    }

                    // A disabled service stays disabled: the || short-circuits, so it is not
                    // switched to Manual, yet it is still stopped.
                    if (operations.StartType == ServiceStartMode.Disabled ||
                        operations.EnsureServiceStartTypeIs(ServiceStartMode.Manual))
                    {
                        if (status.EpsControllerVersion == EpsControllerVersion.MaintenanceFileVersion)
                        {
                            using (SubscribeTo(_serviceModeSetter))
                            {
                                _serviceModeSetter.Action = MaintModeAction.Stop;
                                _serviceModeSetter.Execute();
                            }
                        }
                        else
                        {
                            operations.EnsureServiceIsStopped();
                        }
                    }

                    return true;
                }
            }
        }

        /// <summary>
        /// The subscription to the status getter lasts only for this read.
        /// </summary>
        private EpsServiceStatus GetServiceStatus()
        {
            using (SubscribeTo(_statusGetter))
            {
                return _statusGetter.GetStatus();
            }
        }

        /// <inheritdoc />
        protected override void OnWarning(MessageEventArgs<ErrorData> e)
        {
            // Timeouts while waiting for a service status are logged as verbose messages; every
            // other warning goes to the base handler.
            if (e.Message is WaitForStatusTimedOutWarningData statusTimeout)
            {
                OnVerbose($"Service {statusTimeout.ServiceName} did not reach status {statusTimeout.RequestedStatus} after {statusTimeout.Timeout.TotalSeconds}.");
            }
            else
            {
                base.OnWarning(e);
            }
        }
    }
}
