using Epic.EnterpriseMonitoring;
using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.WindowsDataProvider.Monitoring;
using Epic.Release.Diagnostics;
using System.Collections.Generic;

namespace Epic.Release.Monitoring
{
    /// <summary>
    /// Defines a barebones interface for interacting with System Pulse.
    /// </summary>
    public interface ISystemPulseReporter : IAutomationObservable
    {
        /// <summary>
        /// Indicates whether or not there are any System Pulse connections available.
        /// </summary>
        bool IsConfigured { get; }

        /// <summary>
        /// List of all System Pulse instances.
        /// </summary>
        IReadOnlyCollection<string> MonitoringUrls { get; }

        /// <summary>
        /// Manages connections to System Pulse and wraps DataFilerAmbassador public methods.
        /// </summary>
        DataFilerConnectionManager DataFilerConnectionManager { get; }

        /// <summary>
        /// Register this machine with System Pulse.
        /// </summary>
        void RegisterThisMachine();

        /// <summary>
        /// Register this machine with System Pulse, and disconnect from all system pulse instances that are unresponsive.
        /// There is a performance cost to this, so it should only be used when you're useing EnableMonitoringAlertingOnMachine
        /// or DisableMonitoringAlertingOnMachine.
        /// <remarks>
        /// Used a stop watch passed as a parameter because this is a blocking API call a a reporter.connect had a dependency on completing first.
        /// </remarks>
        /// </summary>
        void RegisterThisMachineAndDiscardUnresponsiveConnections();

        /// <summary>
        /// Sends all <see cref="Entry"/> and <see cref="Context"/> items added to the <see cref="EntryList"/>
        /// to every connected System Pulse instance.
        /// </summary>
        /// <param name="context">"WdpDataProvider" or other application log type wanting to write to SP</param>
        /// <param name="metrics"><see cref="EntryList"/> containing data intended to go to System Pulse.</param>
        bool SendMetrics(string context, EntryList metrics);

        /// <summary>
        /// Temporarily silences the alert for the specified machine on every connected System Pulse instance.
        /// </summary>
        /// <param name="hostname">The name of the machine whose alert is to be silenced.</param>
        /// <remarks>
        /// Calls <see cref="DisableMonitoringAlertingOnMachine(string, int)"/> with a disable duration of 30
        /// minutes.
        /// </remarks>
        IEnableMonitoringAlertingParameters DisableMonitoringAlertingOnMachine(string hostname);

        /// <summary>
        /// Temporarily silences the alert for the specified machine on every connected System Pulse instance,
        /// returning the instances on which alerting was disabled.
        /// </summary>
        /// <param name="hostname">The name of the machine whose alert is to be silenced.</param>
        /// <param name="disableDurationInMinutes">The amount of time, in minutes, for which the alert is to be silenced.
        /// Must be >= 0. A value of 0 instructs System Pulse to silence the alert indefinitely.</param>
        IEnableMonitoringAlertingParameters DisableMonitoringAlertingOnMachine(string hostname, int disableDurationInMinutes);

        /// <summary>
        /// Re-enables the alert for the specified machine.
        /// </summary>
        /// <param name="hostname">The name of the machine whose alert is to be re-enabled</param>
        bool EnableMonitoringAlertingOnMachine(string hostname);

        /// <summary>
        /// Re-enables the alert for the specified machine for the specific System Pulse instance(s).
        /// </summary>
        /// <param name="enableParameters">The machine and the System Pulse instances on which alerting is to be re-enabled.</param>
        bool EnableMonitoringAlertingOnMachine(IEnableMonitoringAlertingParameters enableParameters);

        /// <summary>
        /// Given a hostname, instance and environment remove the resource from monitoring.
        /// </summary>
        /// <param name="hostname">The name of the resource to remove</param>
        /// <param name="instance">Instance where resource is located</param>
        /// <param name="environment">Environment where resource is located</param>
        bool RemoveResource(string hostname, string instance, string environment);
    }
}
