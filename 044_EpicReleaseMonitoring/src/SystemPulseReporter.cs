/*
 * Fans monitoring operations out to every connection held by a DataFilerConnectionManager, one
 * ambassador per monitoring URL, and turns each ambassador's integer result code or exception into
 * a trace or observer message plus an overall bool. Sending metrics, disabling and enabling
 * alerting, and removing resources each loop over the connections and catch failures per
 * connection, so one failing server does not stop the others. Disabling returns the URLs where it
 * took effect, and passing that object back to the enable overload re-enables only those. The
 * clock supplies timestamps, and the options decide whether performance traces are written.
 */
using Epic.EnterpriseMonitoring;
using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.ApplicationLogic;
using Epic.EnterpriseMonitoring.WindowsDataProvider.Monitoring;
using Epic.Release.Diagnostics;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Epic.Release.Monitoring
{
    internal class SystemPulseReporter : AutomationObservableBase, ISystemPulseReporter
    {
        /// <summary>
        /// Silence length applied by the hostname-only disable overload.
        /// </summary>
        private const int DefaultDisableAlertingDurationInMinutes = 30;
        /// <summary>
        /// Result codes compared against ambassador replies. Each is tested before the general
        /// negative branch, so the order of the branches below decides which message a code gets.
        /// </summary>
        private const int TimeoutErrorResult = -504;
        private const int NoSupportedVersionResult = 0;
        private const int NotAuthorizedResult = -401;
        private readonly IReadOnlyCollection<string> _monitoringUrls;
        private readonly ICurrentTime _currentTime;
        private readonly SystemPulseReporterOptions _options;

        internal SystemPulseReporter(IReadOnlyCollection<string> monitoringUrls,
                                     ICurrentTime currentTime,
                                     DataFilerConnectionManager dataFilerConnectionManager,
                                     SystemPulseReporterOptions options)
        {
            // A null URL list becomes an empty array, so MonitoringUrls does not return null. Null
            // options fall back to a default instance, and its EnableWdpTracing value then decides
            // tracing.
            _monitoringUrls = monitoringUrls ?? new string[0];
            _currentTime = currentTime;
            _options = options ?? new SystemPulseReporterOptions();

            DataFilerConnectionManager = dataFilerConnectionManager;
        }

        public DataFilerConnectionManager DataFilerConnectionManager { get; }

        /// <summary>
        /// True once at least one connection exists. A reporter built from no usable URLs reports
        /// false, and every loop below then does nothing.
        /// </summary>
        public bool IsConfigured => DataFilerConnectionManager.Connections.Count > 0;

        /// <summary>
        /// Returns the list exactly as it was passed in, which can differ from the connection keys:
        /// the factory passes the split URL parts before trimming, empty-part removal and
        /// de-duplication.
        /// </summary>
        public IReadOnlyCollection<string> MonitoringUrls => _monitoringUrls;

        public void RegisterThisMachine()
        {
            // The stopwatch is started before the manager call and handed to it together with the
            // current time. Its reading is not used here after Stop.
            Stopwatch sw = new Stopwatch();
            sw.Start();
            DataFilerConnectionManager.RegisterThisMachine(_currentTime.Now, sw);
            sw.Stop();
        }

        public void RegisterThisMachineAndDiscardUnresponsiveConnections()
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            DataFilerConnectionManager.RegisterThisMachineAndDiscardUnresponsiveConnections(_currentTime.Now, sw);
            sw.Stop();
        }

        /// <summary>
        /// Returns true when every connection accepted the list with result 0, and also when there
        /// are no connections or nothing to send. Any non-zero result or exception marks a failure,
        /// but the loop still tries the remaining servers. For example, results 0 and -1 plus an
        /// exception across three connections still attempt all three and return false.
        /// </summary>
        public bool SendMetrics(string context, EntryList metrics){
            bool success = true;

            // An empty list is traced and reported as success without contacting any server. A
            // null list throws here before any send.
            if (metrics.Entries.Count == 0)
            {
                TraceWdp(context + ": No data to send", _currentTime.Now, TimeSpan.Zero);
                return success;
            }

            // Data is filed under this machine's name, whatever hostname the alerting methods are
            // given.
            string hostname = Environment.MachineName;

            foreach (KeyValuePair<string, IDataFilerAmbassador> systemPulseAndAmbassador in DataFilerConnectionManager.Connections)
            {
                try
                {
                    int result = systemPulseAndAmbassador.Value.WriteEntryList(hostname, metrics);

                    // Only exactly 0 counts as success here, unlike the alerting calls, where only
                    // positive results succeed.
                    if (result == 0)
                    {
                        TraceWdp(context + ": data sent to " + systemPulseAndAmbassador.Key, _currentTime.Now, TimeSpan.Zero);
                        OnVerbose(context + ": data sent to \"" + systemPulseAndAmbassador.Key + "\".");
                    }
                    else
                    {
                        TraceWdp(context + ": failed sending data to " + systemPulseAndAmbassador.Key, _currentTime.Now, TimeSpan.Zero, string.Format("Result code: {0}", result));
                        OnWarning(string.Format("{0}: failed sending data to \"{1}\". Result code: {2}.", context, systemPulseAndAmbassador.Key, result));
                        success = false;
                    }
                }
                catch (Exception ex)
                {
                    // The exception is traced with its message and logged as a warning, and the
                    // full exception goes to debug output before the loop moves on.
                    TraceWdp(context + ": failed sending data to " + systemPulseAndAmbassador.Key, _currentTime.Now, TimeSpan.Zero, ex.Message);
                    OnWarning(context + ": failed sending data to \"" + systemPulseAndAmbassador.Key + "\": " + ex.Message);
                    OnDebug(ex);
                    success = false;
                }

            }

            return success;
        }

        public virtual IEnableMonitoringAlertingParameters DisableMonitoringAlertingOnMachine(string hostname)
        {
            // Delegates with the 30-minute default.
            return DisableMonitoringAlertingOnMachine(hostname, DefaultDisableAlertingDurationInMinutes);
        }

        /// <summary>
        /// Tries every connection and collects only the URLs whose disable call returned a positive
        /// result. With no connections, or when every server fails, the list is empty, and passing
        /// that result to the enable overload is a no-op that returns true.
        /// </summary>
        public IEnableMonitoringAlertingParameters DisableMonitoringAlertingOnMachine(string hostname, int disableDurationInMinutes)
        {
            OnVerbose("Temporarily disabling alerting on " + hostname);
            List<string> monitoringUrlsToEnableAlerting = new List<string>();

            foreach (KeyValuePair<string, IDataFilerAmbassador> dataFilerAndUrl in DataFilerConnectionManager.Connections)
            {
                if (DisableMonitoringAlertingOnMachine(dataFilerAndUrl, hostname, disableDurationInMinutes))
                {
                    monitoringUrlsToEnableAlerting.Add(dataFilerAndUrl.Key);
                }
            }

            return new EnableMonitoringAlertingParameters(hostname, monitoringUrlsToEnableAlerting);
        }

        /// <summary>
        /// Maps one ambassador's reply to true only for a positive result. Example: -504 warns
        /// about a timeout, 0 is logged as an out-of-date server, -401 warns about authorization,
        /// -7 is logged verbosely as not monitored, and 3 counts as disabled. Instance and
        /// environment are passed as empty strings, and child resources are included.
        /// </summary>
        private bool DisableMonitoringAlertingOnMachine(KeyValuePair<string, IDataFilerAmbassador> dataFilerAndUrl,
                                                        string hostname,
                                                        int disableDurationInMinutes)
        {
            string monitoringUrl = dataFilerAndUrl.Key;
            IDataFilerAmbassador dataFilerAmbassador = dataFilerAndUrl.Value;

            int result;

            try
            {
                result = dataFilerAmbassador.DisableAlertingOnResource(hostname, string.Empty, string.Empty, disableDurationInMinutes, disableChildResources: true);
            }
            catch (Exception ex)
            {
                // An exception becomes a warning built by Knowledgebase and counts as not
                // disabled, so this URL is left out of the returned list.
                OnWarning(Knowledgebase.GetDisableMonitoringAlertingFailure(ex, hostname, monitoringUrl, this));
                return false;
            }

            if (result == TimeoutErrorResult)
            {
                OnWarning("System Pulse server at " + monitoringUrl + " timed out while trying to disable alerting.");
                return false;
            }
            else if (result == NoSupportedVersionResult)
            {
                OnVerbose("System Pulse server at " + monitoringUrl + " is out of date.  Must be May 2019 or higher.");
                return false;
            }
            else if (result == NotAuthorizedResult)
            {
                OnWarning("Kuiper is not authorized to disable alerting on " + hostname + " at " + monitoringUrl);
                return false;
            }
            else if (result < 0)
            {
                OnVerbose(hostname + " is not monitored by System Pulse server at " + monitoringUrl);
                return false;
            }
            else
            {
                OnVerbose("Alerting disabled on " + hostname + " at System Pulse " + monitoringUrl);
                return true;
            }
        }

        /// <summary>
        /// Snapshots every current connection key, so re-enabling targets all servers, whether or
        /// not alerting was disabled on them through this reporter.
        /// </summary>
        public virtual bool EnableMonitoringAlertingOnMachine(string hostname)
        {
            IReadOnlyCollection<string> monitoringUrlsToEnableAlerting = new List<string>(DataFilerConnectionManager.Connections.Keys).AsReadOnly();
            IEnableMonitoringAlertingParameters enableParameters = new EnableMonitoringAlertingParameters(hostname, monitoringUrlsToEnableAlerting);
            return EnableMonitoringAlertingOnMachine(enableParameters);
        }

        /// <summary>
        /// A null parameter, a blank hostname or an empty URL list counts as nothing to do and
        /// returns true. Each listed URL is looked up in the current connections, and URLs with no
        /// connection are skipped without affecting the result. The &amp;= keeps the loop going
        /// after a failure. Example: for URLs A and B, where A returns 1 and B throws, both are
        /// attempted and the result is false.
        /// </summary>
        public bool EnableMonitoringAlertingOnMachine(IEnableMonitoringAlertingParameters enableParameters)
        {
            if (enableParameters == null)
            {
                return true;
            }

            string hostname = enableParameters.Hostname;

            if (string.IsNullOrWhiteSpace(hostname) || enableParameters.MonitoringUrlsToEnableAlerting.Count == 0)
            {
                return true;
            }

            OnVerbose("Enabling alerting on " + hostname);

            bool successfulEnable = true;

            foreach (string monitoringUrl in enableParameters.MonitoringUrlsToEnableAlerting)
            {
                DataFilerConnectionManager.Connections.TryGetValue(monitoringUrl, out IDataFilerAmbassador dataFilerAmbassador);

                if (dataFilerAmbassador != null)
                {
                    successfulEnable &= EnableMonitoringAlertingOnMachine(monitoringUrl, dataFilerAmbassador, hostname);
                }
            }

            return successfulEnable;
        }

        /// <summary>
        /// Uses the same reply mapping as disable, except there is no not-authorized branch. A -401
        /// therefore falls into the generic negative case and is logged as not monitored.
        /// </summary>
        private bool EnableMonitoringAlertingOnMachine(string monitoringUrl, IDataFilerAmbassador dataFilerAmbassador, string hostname)
        {
            int result;

            try
            {
                result = dataFilerAmbassador.EnableAlertingOnResource(hostname, string.Empty, string.Empty, enableChildResources: true);
            }
            catch (Exception ex)
            {
                OnWarning(Knowledgebase.GetEnableMonitoringAlertingFailure(ex, hostname, monitoringUrl, this));
                return false;
            }

            if (result == TimeoutErrorResult)
            {
                OnWarning("System Pulse server at " + monitoringUrl + " timed out while trying to enable alerting.");
                return false;
            }
            else if (result == NoSupportedVersionResult)
            {
                OnVerbose("System Pulse server at " + monitoringUrl + " is out of date.  Must be May 2019 or higher.");
                return false;
            }
            else if (result < 0)
            {
                OnVerbose(hostname + " is not monitored by System Pulse server at " + monitoringUrl);
                return false;
            }
            else
            {
                OnVerbose("Alerting enabled on " + hostname + " at System Pulse " + monitoringUrl);
                return true;
            }
        }

        /// <summary>
        /// Attempts removal on every connection. Only an exception from the per-URL helper makes
        /// the result false. Negative result codes are logged there as warnings and leave success
        /// true.
        /// </summary>
        public bool RemoveResource(string hostname, string instance, string environment)
        {
            bool success = true;

            foreach (KeyValuePair<string, IDataFilerAmbassador> dataFilerAndUrl in DataFilerConnectionManager.Connections)
            {
                try
                {
                    RemoveResource(dataFilerAndUrl, hostname, instance, environment);
                }
                catch (Exception ex)
                {
                    OnError(Knowledgebase.GetSystemPulseConnectionFailure(ex, dataFilerAndUrl.Key, this));
                    OnDebug(ex);
                    success = false;
                }
            }

            return success;
        }

        /// <summary>
        /// Builds the label from the non-empty parts: hostname "web1", instance "" and environment
        /// "PRD" give "web1 - PRD". The ambassador call is not wrapped here, so its exception
        /// propagates to the loop above, which records it as an error.
        /// </summary>
        private void RemoveResource(KeyValuePair<string, IDataFilerAmbassador> dataFilerAndUrl, string hostname, string instance, string environment)
        {
            string monitoringUrl = dataFilerAndUrl.Key;
            IDataFilerAmbassador dataFilerAmbassador = dataFilerAndUrl.Value;

            string instanceText = !string.IsNullOrEmpty(instance) ? " - " + instance : string.Empty;
            string environmentText = !string.IsNullOrEmpty(environment) ? " - " + environment : string.Empty;
            string resourceText = hostname + instanceText + environmentText;

            OnVerbose("Removing resource " + resourceText + " from " + monitoringUrl + ".");
            int result = dataFilerAmbassador.RemoveResource(hostname, instance, environment);

            // Same code order as the alerting mappings. Every outcome is only logged, and nothing
            // is returned to the caller.
            if (result == TimeoutErrorResult)
            {
                OnWarning("System Pulse server at " + monitoringUrl + " timed out while trying to remove resource.");
            }
            else if (result == NotAuthorizedResult)
            {
                OnWarning("Kuiper is not authorized to remove resource " + resourceText + " from " + monitoringUrl);
            }
            else if (result < 0)
            {
                OnWarning("Resource " + resourceText + " not found on " + monitoringUrl + ".");
            }
            else
            {
                OnVerbose("Resource " + resourceText + " removed successfully from " + monitoringUrl + ".");
            }
        }

        /// <summary>
        /// Traces are written only when the options enable them. Every caller here passes a zero
        /// elapsed time, so only the event name, the timestamp and the optional error carry
        /// information.
        /// </summary>
        private void TraceWdp(string eventName, DateTime startTime, TimeSpan elapsedTime)
        {
            if (_options.EnableWdpTracing)
            {
                PerformanceCounterDataProvider.TraceWdp(eventName, startTime, elapsedTime);
            }
        }

        private void TraceWdp(string eventName, DateTime startTime, TimeSpan elapsedTime, string error)
        {
            if (_options.EnableWdpTracing)
            {
                PerformanceCounterDataProvider.TraceWdp(eventName, startTime, elapsedTime, error);
            }
        }
    }
}
