/*
 * Error-level knowledgebase data raised when a performance counter read for a
 * PerformanceCounterUsageMonitor yields a negative value, with a message built from the monitor's
 * counter definition.
 */
using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Lifecycle
{
    internal class PerfCounterInvalidDataErrorData : KnowledgebaseErrorData
    {
        public PerfCounterInvalidDataErrorData(long value, PerformanceCounterUsageMonitor target)
            : base(new ApplicationException(GetMessage(value, target)),
                "42036",
                "PerfCounterInvalidDataError",
                ErrorDataType.Error,
                target)
        {

        }

        private static string GetMessage(long value, PerformanceCounterUsageMonitor target)
        {
            // With a null or empty instance name the message names only the counter and category;
            // otherwise it names the instance first. Both forms show the negative value, for
            // example (-3).
            if (string.IsNullOrEmpty(target.CounterDefinition.InstanceName))
            {
                return string.Format("Performance counter {0} in category {1} has a negative value ({2}), which is invalid for a session/job count.", target.CounterDefinition.CounterName, target.CounterDefinition.CategoryName, value);
            }

            return string.Format("Instance {0} of performance counter {1} in category {2} has a negative value ({3}), which is invalid for a session/job count.", target.CounterDefinition.InstanceName, target.CounterDefinition.CounterName, target.CounterDefinition.CategoryName, value);
        }
    }
}
