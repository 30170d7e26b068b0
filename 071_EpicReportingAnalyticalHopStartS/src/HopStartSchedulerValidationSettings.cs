/*
 * Serializable settings holding whether the scheduler should run and which Windows services to
 * check.
 */
using System;
using System.Collections.Generic;

namespace Epic.Reporting.Analytical.HopStartScheduler.Distributed
{
    [Serializable]
    public class HopStartSchedulerValidationSettings
    {
        public bool IsActive { get; set; }

        public IEnumerable<string> ServiceNames { get; set; }
    }
}
