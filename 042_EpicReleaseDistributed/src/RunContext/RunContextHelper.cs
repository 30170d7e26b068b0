/*
 * Moves the program between running as a Windows service and running as a scheduled task, using
 * the service and scheduled-task controllers. SwitchToRunTypeAsync dispatches to one of the two
 * switch methods. Each switch method enables the new mechanism before it disables the old one, so
 * a failure partway leaves the old mechanism in place. Switching to the service starts it and
 * waits up to a timeout; if it never reaches Running, the scheduled task stays enabled.
 * StopService only issues a stop request, while StopServiceAndWaitForStatus also waits and throws
 * if the service has not stopped in time.
 */
using System;
using Epic.Release.Distributed.RunContext.Service;
using System.ServiceProcess;
using System.Threading.Tasks;
using Epic.Release.Threading.Processes;
using Epic.Release.Execution;

namespace Epic.Release.Distributed.RunContext
{
    public static class RunContextHelper
    {
        /// <summary>
        /// Any RunType other than ScheduledTask or Service falls through and does nothing. A null
        /// controllers argument is rejected by the method called, not here.
        /// </summary>
        public static async Task SwitchToRunTypeAsync(RunType runType, IRunContextControllers controllers, TimeSpan serviceTimeout)
        {
            if (runType == RunType.ScheduledTask)
            {
                await SwitchToScheduledTaskAsync(controllers);
            }
            else if (runType == RunType.Service)
            {
                await SwitchToServiceAsync(controllers, serviceTimeout);
            }
        }

        public static async Task SwitchToScheduledTaskAsync(IRunContextControllers controllers)
        {
            if (controllers == null)
            {
                throw new ArgumentNullException(nameof(controllers));
            }

            // The task is enabled first, so if this throws, the service is left untouched and
            // still active.
            await controllers.ScheduledTaskController.EnableAsync();

            // The service is refreshed so its cached state is current. It is then set to Disabled
            // before being stopped so that it will not start again automatically. StopService
            // returns without waiting for the stop to finish.
            controllers.ServiceController.Refresh();
            controllers.ServiceController.UpdateStartType(ServiceStartMode.Disabled);
            StopService(controllers.ServiceController);
        }

        public static async Task SwitchToServiceAsync(IRunContextControllers controllers, TimeSpan timeout)
        {
            if (controllers == null)
            {
                throw new ArgumentNullException(nameof(controllers));
            }

            controllers.ServiceController.Refresh();
            // A missing service is an error on this path because there would be nothing to switch
            // to.
            if (!controllers.ServiceController.Exists)
            {
                throw new ServiceException("Could not switch to service since the service does not exist.");
            }

            controllers.ServiceController.UpdateStartType(ServiceStartMode.Automatic);

            // update the service controller to start the service delayed
            controllers.ServiceController.UpdateDelayedAutoStartFlag(true);

            // the sequence here is there to make sure that no checkins finish after this method has returned.
            // that could happen if we stop the scheduled task and it never had the chance to stop
            var serviceStatus = controllers.ServiceController.Status;
            // Trace: a StopPending service is first waited on until Stopped. Because the captured
            // status is still StopPending rather than StartPending, Start is then called. A
            // StartPending service is not started again and is only waited on.
            if (serviceStatus != ServiceControllerStatus.Running)
            {
                if (serviceStatus == ServiceControllerStatus.StopPending)
                {
                    controllers.ServiceController.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                }
                if (serviceStatus != ServiceControllerStatus.StartPending)
                {
                    controllers.ServiceController.Start();
                }
                controllers.ServiceController.WaitForStatus(ServiceControllerStatus.Running, timeout);
                // The status is refreshed and read again after the wait, and that fresh value
                // alone decides success.
                controllers.ServiceController.Refresh();
                serviceStatus = controllers.ServiceController.Status;
                if (serviceStatus != ServiceControllerStatus.Running)
                {
                    try
                    {
                        // Disabling is attempted so the failed service is not auto-started later
                        // alongside the still-enabled scheduled task. Any error from it is
                        // swallowed so that the caller sees the ServiceException below.
                        controllers.ServiceController.UpdateStartType(ServiceStartMode.Disabled);
                    }
                    catch
                    {
                        // best attempt to disable the service if something goes wrong.
                    }
                    throw new ServiceException($"Could not start service. Its status was {serviceStatus} after {timeout.TotalSeconds} seconds. The scheduled task will not be disabled.");
                }
            }
            // This is reached only when the service was already running or has just been confirmed
            // running.
            await controllers.ScheduledTaskController.DisableAsync();
        }

        public static void StopService(IDistributedServiceController serviceController)
        {
            if (serviceController == null)
            {
                throw new ArgumentNullException(nameof(serviceController));
            }

            serviceController.Refresh();
            if (serviceController.Exists)
            {
                // StopPending and Stopped need nothing. Every other status, including StartPending
                // and Paused, gets a Stop request. A service that does not exist is ignored
                // without error.
                switch (serviceController.Status)
                {
                    case ServiceControllerStatus.StopPending:
                    case ServiceControllerStatus.Stopped:
                        // already stopped, don't need to do anything
                        break;
                    default:
                        serviceController.Stop();
                        break;
                }
            }
        }

        public static void StopServiceAndWaitForStatus(IDistributedServiceController serviceController, TimeSpan timeout)
        {
            if (serviceController == null)
            {
                throw new ArgumentNullException(nameof(serviceController));
            }

            serviceController.Refresh();
            if (serviceController.Exists)
            {
                StopService(serviceController);
                // The wait uses the caller's timeout, and the status is re-read afterwards.
                // Anything but Stopped raises a ServiceException carrying the observed status and
                // the timeout in seconds. A missing service returns without error.
                serviceController.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                serviceController.Refresh();
                ServiceControllerStatus statusAfterStop = serviceController.Status;
                if (statusAfterStop != ServiceControllerStatus.Stopped)
                {
                    throw new ServiceException($"Could not stop service. Its status was {statusAfterStop} after {timeout.TotalSeconds} seconds.");
                }
            }
        }
    }
}
