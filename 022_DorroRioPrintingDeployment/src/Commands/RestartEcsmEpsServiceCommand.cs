using System;
using System.Management.Automation;

using Epic.Release.Automation;
using Epic.Release.Diagnostics;
using Epic.Release.Service;

namespace DorroRio.Printing.Deployment.Commands
{
    /// <summary>
    /// Restart an Epic Printing Service
    /// </summary>
    [Cmdlet(VerbsLifecycle.Restart, "EcsmEpsService", RemotingCapability = RemotingCapability.OwnedByCommand)]
    public class RestartEcsmEpsServiceCommand : Cmdlet
    {
        // Cmdlet and Alias
        private const string CmdletVerb = VerbsLifecycle.Restart;
        private const string CmdletNoun = "EcsmEpsService";

        /// <summary>
        /// Cmdlet name
        /// </summary>
        public const string Cmdlet = CmdletVerb + "-" + CmdletNoun;

        /// <summary>
        /// Mandatory name of epic printing service
        /// </summary>
        [Parameter(Mandatory = true)]
        [ValidateNotNullOrEmpty]
        public string EpsServiceName { get; set; }

        /// <summary>
        /// Optional name of epic printing service health monitor
        /// </summary>
        [Parameter(Mandatory = false)]
        public string EpsHealthMonitorServiceName { get; set; }

        /// <summary>
        /// Optional name of epic printing service load balancer
        /// </summary>
        [Parameter(Mandatory = false)]
        public string EpsLoadBalancerServiceName { get; set; }

        /// <summary>
        /// Optional boolean indicator to state if health monitor is enabled
        /// </summary>
        [Parameter(Mandatory = false)]
        public SwitchParameter HealthMonitorEnabled { get; set; }

        /// <summary>
        /// Optional boolean indicator to state if load balancer is enabled
        /// </summary>
        [Parameter(Mandatory = false)]
        public SwitchParameter LoadBalancerEnabled { get; set; }

        /// <summary>
        /// Restarts Epic Printing Service, Load Balancer and Health Monitor
        /// </summary>
        protected override void ProcessRecord()
        {
            // Throws before any service controller is created if the names and switches are
            // inconsistent.
            var restartingServicesWithAux = ValidateParametersAndGetAux();

            using (var epsServiceController = new ExtendedServiceController(EpsServiceName))
            {
                if (restartingServicesWithAux)
                {
                    ProcessWithAux(epsServiceController);
                }
                else
                {
                    Process(epsServiceController);
                }
            }
        }

        /// <summary>
        /// Valid combinations are: both names empty with neither switch, which restarts only the
        /// service, or both names set with any switches. One name alone, or a switch without both
        /// names, throws an ArgumentException. Because this runs in ProcessRecord, that exception
        /// stops the pipeline.
        /// </summary>
        private bool ValidateParametersAndGetAux()
        {
            bool isLoadBalancerNonEmpty = !string.IsNullOrEmpty(EpsLoadBalancerServiceName);
            bool isHealthMonitorNonEmpty = !string.IsNullOrEmpty(EpsHealthMonitorServiceName);

            // Never is one nonempty and the other not. They should both be nonempty or both be empty.
            if (isLoadBalancerNonEmpty != isHealthMonitorNonEmpty)
            {
                throw new ArgumentException(
                    "Both EpsLoadBalancerServiceName and EpsHealthMonitorServiceName " +
                    "must be nonempty of either is nonempty.");
            }

            // At this point both flags are equal, so this is true only when both names were given.
            var restartingServicesWithAux = isLoadBalancerNonEmpty && isHealthMonitorNonEmpty;

            // If we would be allowed to kill processes but aren't using the 
            // load balancer and health monitor, then something is probably 
            // configured wrong.
            if (!restartingServicesWithAux)
            {
                if (HealthMonitorEnabled || LoadBalancerEnabled)
                {
                    throw new ArgumentException(
                        "Both EpsLoadBalancerServiceName and EpsHealthMonitorServiceName " +
                        "must be nonempty if either LoadBalancerEnabled or HealthMonitorEnabled " +
                        "is set to true.");
                }
            }

            return restartingServicesWithAux;
        }

        /// <summary>
        /// All three controllers stay open for the whole restart. The load balancer is disposed
        /// first, then the health monitor, and the service controller is disposed last by the
        /// caller.
        /// </summary>
        private void ProcessWithAux(IExtendedServiceController epsService)
        {
            using (IExtendedServiceController healthMonitor = new ExtendedServiceController(EpsHealthMonitorServiceName))
            {
                using (IExtendedServiceController loadBalancer = new ExtendedServiceController(EpsLoadBalancerServiceName))
                {
                    // The two switches are passed as they are. Only this path uses them.
                    var serviceRestarter = new EpsServiceRestarter(
                        epsService,
                        healthMonitor,
                        loadBalancer,
                        LoadBalancerEnabled,
                        HealthMonitorEnabled);
                    Restart(serviceRestarter);

                    return;
                }
            }
        }

        private void Process(IExtendedServiceController epsService)
        {
            // This constructor takes only the service. No health monitor or load balancer is
            // involved.
            var serviceRestarter = new EpsServiceRestarter(epsService);
            Restart(serviceRestarter);
        }

        private void Restart(EpsServiceRestarter restarter)
        {
            // The cmdlet observes the synchronized wrapper, not the restarter itself. Both are
            // disposed only after WaitMessages returns.
            using (var synchronizedRestarter = AutomationObservable.Synchronized(restarter))
            {
                using (new CmdletObserver(this, synchronizedRestarter))
                {
                    synchronizedRestarter.WaitMessages(restarter.RestartServices());
                }
            }
        }
    }
}
