/*
 * Holds the health-monitor settings as plain properties. The parameterless constructor sets the
 * defaults: monitoring is on, the failure thresholds are 50 percent and at least 5 failures,
 * spooler health is kept for 1200 seconds (20 minutes), and there is no startup delay.
 */
using System;

namespace DorroRio.Printing.Deployment.Configuration.EpicPrintService
{
    [Serializable]
    public class HealthMonitorSettings
    {
        public HealthMonitorSettings()
        {
            Enabled = true;
            PercentFailureThreshold = 50;
            MinimumFailureThreshold = 5;
            SpoolerHealthRetentionTimeSeconds = 1200;
            SpoolerHealthStartupDelaySeconds = 0;
        }

        public bool Enabled { get; set; }

        public int PercentFailureThreshold { get; set; }

        public int MinimumFailureThreshold { get; set; }

        public int SpoolerHealthRetentionTimeSeconds { get; set; }

        public int SpoolerHealthStartupDelaySeconds { get; set; }
    }
}
