using System.Collections.Generic;

namespace Epic.Release.Monitoring
{
    /// <summary>
    /// Holds the parameters needed for machine alerting.
    /// </summary>
    internal class EnableMonitoringAlertingParameters : IEnableMonitoringAlertingParameters
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EnableMonitoringAlertingParameters"/> class.
        /// </summary>
        /// <param name="hostname">The hostname.</param>
        /// <param name="monitoringUrlsToEnableAlerting">The monitoring urls to enable alerting.</param>
        public EnableMonitoringAlertingParameters(string hostname, IReadOnlyCollection<string> monitoringUrlsToEnableAlerting)
        {
            // The hostname is not validated and may be null or empty.
            Hostname = hostname;
            // A null collection becomes an empty array, so consumers can enumerate the URLs
            // without a null check.
            MonitoringUrlsToEnableAlerting = monitoringUrlsToEnableAlerting ?? new string[0];
        }

        /// <summary>
        /// Gets the hostname.
        /// </summary> 
        public string Hostname { get; }

        /// <summary>
        /// Gets the monitoring urls to enable alerting.
        /// </summary>
        /// <value>
        /// The monitoring urls to enable alerting.
        /// </value>
        public IReadOnlyCollection<string> MonitoringUrlsToEnableAlerting { get; }
    }
}
