/*
 * Immutable bundle of the SSO settings, the metrics to collect, the monitored attributes and a
 * real-time flag, passed to the vSphere monitoring code as IMonitorSettings.
 */
using Epic.EnterpriseMonitoring.ApplicationData;
using System;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
    internal class MonitorSettings : IMonitorSettings
    {
        public MonitorSettings(vSphereSSOSettings vSphereSSOSettings, IMonitoredMetrics monitoredMetrics, IMonitoredAttributes monitoredAttributes, bool realTime)
        {
            // Each reference argument is required, and a null one throws ArgumentNullException
            // naming that parameter; realTime is a bool and needs no check.
            SSOSettings = vSphereSSOSettings ?? throw new ArgumentNullException("vSphereSSOSettings");
            MetricsToCollect = monitoredMetrics ?? throw new ArgumentNullException("monitoredMetrics");
            MonitoredAttributes = monitoredAttributes ?? throw new ArgumentNullException("monitoredAttributes");
            RealTime = realTime;
        }

        public vSphereSSOSettings SSOSettings { get; }

        public IMonitoredMetrics MetricsToCollect { get; }

        public IMonitoredAttributes MonitoredAttributes { get; }

        public bool RealTime { get; }
    }
}
