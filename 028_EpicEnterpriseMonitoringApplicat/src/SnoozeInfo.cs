/*
 * Records a check's failure count and whether and when it was snoozed; SetSnooze marks it snoozed
 * and stamps the time in UTC.
 */
using System;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    public class SnoozeInfo
    {
        public SnoozeInfo()
        {
        }

        public SnoozeInfo(int failureCount, bool isCheckSnoozed)
        {
            NumOfFailures = failureCount;
            IsSnoozed = isCheckSnoozed;
        }

        public int NumOfFailures { get; set; }
        public bool IsSnoozed { get; set; }
        public DateTime InstantSnoozed { get; set; }

        /// <summary>
        /// Leaves NumOfFailures unchanged; the two-argument constructor sets IsSnoozed without
        /// setting InstantSnoozed.
        /// </summary>
        public void SetSnooze()
        {
            IsSnoozed = true;
            InstantSnoozed = DateTime.UtcNow;
        }
    }
}
