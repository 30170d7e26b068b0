/*
 * Pairs a hostname with the monitoring URLs on which to re-enable alerting.
 */
using System.Collections.Generic;

namespace Epic.Release.Monitoring
{
    public interface IEnableMonitoringAlertingParameters
    {
        string Hostname { get; }
        IReadOnlyCollection<string> MonitoringUrlsToEnableAlerting { get; }
    }
}
