using System;
using System.ServiceProcess;
using System.Threading;
using Epic.Release;
using Epic.Release.Diagnostics;
using Epic.Release.Service;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    /// <summary>Helper class that exposes common service methods as necessary for interconnect operations.</summary>
    /// <remarks>This class is designed to be re-created for each MSI under the same name</remarks>
    internal class InstanceServiceHelperFactory
    {
        /// <summary>
        /// Returns a new helper on every call; no helper is shared between callers.
        /// </summary>
        public InstanceServiceHelper Create(string serviceName, ExtendedServiceControllerFactory factory)
        {
            return new InstanceServiceHelper(serviceName, factory);
        }
    }

    internal class InstanceServiceHelper : AutomationObservableBase
    {
        private readonly string _serviceName;
        private readonly ExtendedServiceControllerFactory _serviceControllerFactory;

        /// <summary>Initializes a new instance of the InstanceServiceHelperClass.</summary>
        /// <param name="serviceName">The new name of the Interconnect service</param>
        /// <param name="factory">The factory used to get the service controller</param>
        public InstanceServiceHelper(string serviceName, ExtendedServiceControllerFactory factory)
        {
            if (string.IsNullOrEmpty(serviceName))
                throw new ArgumentNullException(nameof(serviceName));
            if (null == factory)
                throw new ArgumentNullException(nameof(factory));

            _serviceName = serviceName;
            _serviceControllerFactory = factory;
        }

        /// <summary>Gets the status of the interconnect service and stops the service if it is not stopped already.</summary>
        /// <returns>The initial state of the service</returns>
        /// <exception cref="InvalidOperationException">
        /// The interconnect service cannot be stopped in the allocated time
        /// </exception>
        internal ServiceControllerStatus GetServiceStatusAndStopService()
        {
            // Returns the status seen before stopping so the caller can restore it. An already
            // stopped service is left untouched.
            ServiceControllerStatus status = GetInterconnectStatus();
            OnDebug($"Initial instance service state: {status}");
            if (status != ServiceControllerStatus.Stopped)
            {
                OnDebug("Instance " + _serviceName + " shutting down");
                StopInterconnect();
                int iteration = 0;
                // Polls once a second. The check throws once the counter passes 60, so after about
                // 61 seconds of waiting.
                while (GetInterconnectStatus() != ServiceControllerStatus.Stopped)
                {
                    if (iteration++ > 60)
                    {
                        throw new InvalidOperationException(
                            "Instance " + _serviceName +
                            " failed to shutdown in allocated time.");
                    }
                    Thread.Sleep(1000);
                }

                OnDebug("Instance " + _serviceName +
                        " successfully shutdown");
            }
            return status;
        }

        /// <summary>Gets the status of the service controller for the interconnect service.</summary>
        /// <returns>The status of the service controller for the interconnect service.</returns>
        internal ServiceControllerStatus GetInterconnectStatus()
        {
            // Each query opens and disposes its own controller, so every poll reads a fresh
            // status.
            using (var controller = GetServiceController())
            {
                return controller.Status;
            }
        }

        /// <summary>Gets the executable portion of the command of the interconnect service.</summary>
        /// <returns>The command of the windows service</returns>
        internal string GetCommand()
        {
            using (var controller = GetServiceController())
            {
                return controller.BinaryPath;
            }
        }

        /// <summary>Starts the (stopped) service controller for the interconnect service.</summary>
        internal void StartInterconnect()
        {
            using (var controller = GetServiceController())
            {
                // A service that is not stopped is only warned about; Start is still attempted.
                if (controller.Status != ServiceControllerStatus.Stopped)
                {
                    OnWarning(string.Format("Invalid status of the service {0}: {1}", _serviceName, controller.Status));
                }
                controller.Start();
            }
        }

        /// <summary>Stops the service controller for the interconnect service.</summary>
        private void StopInterconnect()
        {
            using (var controller = GetServiceController())
            {
                // A service that is not running is only warned about; Stop is still attempted.
                if (controller.Status != ServiceControllerStatus.Running)
                {
                    OnWarning(string.Format("Invalid status of the service {0}: {1}", _serviceName, controller.Status));
                }
                controller.Stop();
            }
        }

        /// <summary>Determines whether the service controller exists for the given service name.</summary>
        /// <returns>a value indicating whether the service controller exists for the given service name</returns>
        internal bool DoesServiceExist()
        {
            using (var controller = GetServiceController())
            {
                return controller.Exists;
            }
        }

        private IExtendedServiceController GetServiceController()
        {
            return _serviceControllerFactory.GetServiceController(_serviceName);
        }
    }
}
