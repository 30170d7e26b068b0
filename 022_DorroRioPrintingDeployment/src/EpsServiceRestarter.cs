/*
 * Restarts the main print service and, when built with the five-argument constructor, coordinates
 * the load balancer and health monitor services around it. RestartServices runs three phases in
 * order. First it stops both auxiliary services in parallel and disables those not enabled. Then
 * it restarts the main service. Last it sets the enabled auxiliary services to Automatic and
 * starts them in parallel. Stops and starts are skipped when a service already has the target
 * status, each change waits up to one minute for that status, and exceptions are not caught, so
 * they surface from RestartServices.
 */
using System;
using System.ServiceProcess;
using System.Threading.Tasks;
using Epic.Release.Diagnostics;
using Epic.Release.Service;

namespace DorroRio.Printing.Deployment
{
    internal class EpsServiceRestarter : AutomationObservableBase
    {
        /// <summary>
        /// Chains to the single-argument constructor first, so a null epsService is rejected before
        /// the auxiliary arguments are checked.
        /// </summary>
        public EpsServiceRestarter(IExtendedServiceController epsService, IExtendedServiceController epsHealthMonitorService, IExtendedServiceController epsLoadBalancerService, bool loadBalancerEnabled, bool healthMonitorEnabled) : this(epsService)
        {
            if (epsHealthMonitorService == null) {
                throw new ArgumentNullException(nameof(epsHealthMonitorService));
            }
            _epsHealthMonitorService = epsHealthMonitorService;

            if (epsLoadBalancerService == null) {
                throw new ArgumentNullException(nameof(epsLoadBalancerService));
            }
            _epsLoadBalancerService = epsLoadBalancerService;

            _loadBalancerEnabled = loadBalancerEnabled;
            _healthMonitorEnabled = healthMonitorEnabled;
            _auxiliaryServicesDefined = true;
        }

        /// <summary>
        /// Used alone, this constructor leaves _auxiliaryServicesDefined false, so RestartServices
        /// touches only the main service.
        /// </summary>
        public EpsServiceRestarter(IExtendedServiceController epsService)
        {
            if (epsService == null) {
                throw new ArgumentNullException(nameof(epsService));
            }
            _epsService = epsService;
        }

        private const string LoadBalancerSectionName = "Load Balancer";
        private const string HealthMonitorSectionName = "Health Monitor";

        private readonly IExtendedServiceController _epsService;
        private readonly IExtendedServiceController _epsHealthMonitorService;
        private readonly IExtendedServiceController _epsLoadBalancerService;
        private readonly bool _loadBalancerEnabled;
        private readonly bool _healthMonitorEnabled;
        /// <summary>
        /// Set only by the five-argument constructor. It guards both auxiliary phases, whose fields
        /// are null otherwise.
        /// </summary>
        private readonly bool _auxiliaryServicesDefined;

        public async Task RestartServices()
        {
            if (_auxiliaryServicesDefined)
            {
                // The auxiliary services are stopped, and that stop is awaited, before the main
                // restart; they are started again only after it.
                await PerformInitialAuxiliaryServicesActionsAsync();
            }

            PerformEpsServiceActions();

            if (_auxiliaryServicesDefined)
            {
                await PerformFinalAuxiliaryServicesActionsAsync();
            }
        }

        private async Task PerformInitialAuxiliaryServicesActionsAsync()
        {
            // Task.Run puts the two services on thread-pool threads. WhenAll waits for both, and a
            // failure in either faults the returned task.
            var loadBalancerTask = Task.Run(() => PerformInitialLoadBalancerServiceActions());
            var healthMonitorTask = Task.Run(() => PerformInitialHealthMonitorServiceActions());
            await Task.WhenAll(loadBalancerTask, healthMonitorTask);
        }

        private void PerformInitialLoadBalancerServiceActions()
        {
            // A load balancer that is enabled in configuration is still stopped here; it is
            // started again in the final phase.
            var disableLoadBalancer = !ShouldStartLoadBalancer();
            PerformInitialAuxiliaryServiceActions(_epsLoadBalancerService,
                disableLoadBalancer,
                "Load Balancer is not enabled in configuration, setting startup type of " +
                _epsLoadBalancerService.ServiceName + " to Disabled");
        }

        private void PerformInitialHealthMonitorServiceActions()
        {
            // Example: with loadBalancerEnabled true and healthMonitorEnabled false, the health
            // monitor is still kept, because ShouldStartHealthMonitor also returns true when the
            // load balancer is enabled.
            var disableHealthMonitor = !ShouldStartHealthMonitor();
            PerformInitialAuxiliaryServiceActions(_epsHealthMonitorService,
                disableHealthMonitor,
                "Neither Health Monitor nor Load Balancer is enabled in configuration, setting startup type of " +
                _epsHealthMonitorService.ServiceName + " to Disabled");
        }

        private void PerformInitialAuxiliaryServiceActions(IExtendedServiceController auxiliaryService,
            bool disableAuxiliaryService, string message)
        {
            // Stopping always comes first, and disabling only adds the start-type change, so a
            // disabled service stays stopped.
            StopService(auxiliaryService);
            if (disableAuxiliaryService)
            {
                UpdateStartType(ServiceStartMode.Disabled, auxiliaryService, message);
            }
        }

        private void PerformEpsServiceActions()
        {
            // The main service is skipped only when it is neither Automatic nor running. A Manual
            // but running service is restarted. An Automatic but stopped service is started,
            // because its stop is a no-op.
            if (_epsService.StartType != ServiceStartMode.Automatic &&
                _epsService.Status != ServiceControllerStatus.Running)
            {
                OnVerbose(_epsService.ServiceName +
                          " does not have startup type Automatic and is not running. No action will be taken on the service.");
                return;
            }

            OnVerbose("Restarting service: " + _epsService.ServiceName);
            StopService(_epsService);
            StartService(_epsService);
            OnVerbose("Service: " + _epsService.ServiceName + " has restarted");
        }

        private async Task PerformFinalAuxiliaryServicesActionsAsync()
        {
            var loadBalancerTask = Task.Run(() => PerformFinalLoadBalancerServiceActions());
            var healthMonitorTask = Task.Run(() => PerformFinalHealthMonitorServiceActions());
            await Task.WhenAll(loadBalancerTask, healthMonitorTask);
        }

        private void PerformFinalLoadBalancerServiceActions()
        {
            // A service skipped here keeps the state the initial phase left it in: stopped, and
            // Disabled when it is not enabled.
            if (!ShouldStartLoadBalancer())
            {
                return;
            }

            PerformFinalAuxiliaryServiceActions(_epsLoadBalancerService,
                "Load Balancer is enabled in configuration, setting startup type of " +
                _epsLoadBalancerService.ServiceName + " to Automatic");
        }

        private void PerformFinalHealthMonitorServiceActions()
        {
            if (!ShouldStartHealthMonitor())
            {
                return;
            }

            PerformFinalAuxiliaryServiceActions(_epsHealthMonitorService,
                "Either Health Monitor or Load Balancer is enabled in configuration, setting startup type of " +
                _epsHealthMonitorService.ServiceName + " to Automatic");
        }

        private bool ShouldStartLoadBalancer()
        {
            return _loadBalancerEnabled;
        }

        /// <summary>
        /// Truth table: this returns false only when both flags are false, and an enabled load
        /// balancer always makes it true.
        /// </summary>
        private bool ShouldStartHealthMonitor()
        {
            return _healthMonitorEnabled || _loadBalancerEnabled;
        }

        private void PerformFinalAuxiliaryServiceActions(IExtendedServiceController service, string message)
        {
            // The start type is changed before starting, because Windows will not start a service
            // whose start type is Disabled, such as one disabled by an earlier run.
            UpdateStartType(ServiceStartMode.Automatic, service, message);
            StartService(service);
        }

        private void UpdateStartType(ServiceStartMode startType, IExtendedServiceController service, string message)
        {
            OnVerbose(message);
            // Comparing first keeps repeated runs from issuing a change that would make no
            // difference.
            if (service.StartType == startType)
            {
                OnVerbose("Service: " + service.ServiceName + " already has a startup type of " + startType);
                return;
            }

            service.UpdateStartType(startType);
        }

        private void StopService(IExtendedServiceController service)
        {
            UpdateState(start: false, service: service);
        }

        private void StartService(IExtendedServiceController service)
        {
            UpdateState(start: true, service: service);
        }

        private void UpdateState(bool start, IExtendedServiceController service)
        {
            // Start and stop share this body; the branch only picks the action, the status to wait
            // for and the log wording.
            ServiceControllerStatus targetStatus;
            string pastTenseVerb;
            string presentTenseVerb;
            Action<IExtendedServiceController> action;
            if (start)
            {
                action = s => s.Start();
                targetStatus = ServiceControllerStatus.Running;
                pastTenseVerb = "started";
                presentTenseVerb = "Starting";
            }
            else
            {
                action = s => s.Stop();
                targetStatus = ServiceControllerStatus.Stopped;
                pastTenseVerb = "stopped";
                presentTenseVerb = "Stopping";
            }

            // A service already at the target status gets no call and no wait, for example
            // stopping a service that is already Stopped.
            if (service.Status == targetStatus)
            {
                OnVerbose("Service: " + service.ServiceName + " is already " + pastTenseVerb);
                return;
            }

            OnVerbose(presentTenseVerb + " service: " + service.ServiceName);
            action(service);
            // Blocks the calling thread for up to WaitForStatusTimeout, one minute, while the
            // service moves to the target status.
            service.WaitForStatus(targetStatus, WaitForStatusTimeout);
            OnVerbose("Service: " + service.ServiceName + " has " + pastTenseVerb);
        }

        private static readonly TimeSpan WaitForStatusTimeout = TimeSpan.FromMinutes(1);
    }
}
