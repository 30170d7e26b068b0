/*
 * Warning-level knowledgebase data for a PerformanceCounterUsageMonitor whose configured counter
 * cannot be found on the machine.
 */
using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Lifecycle
{
    internal class PerfCounterDoesNotExistWarningData : KnowledgebaseErrorData
    {
        /// <summary>
        /// Used when the category itself is absent; the message names only the category.
        /// </summary>
        public static PerfCounterDoesNotExistWarningData CategoryNotFound(PerformanceCounterUsageMonitor target)
        {
            return new PerfCounterDoesNotExistWarningData($"Performance counter category {target.CounterDefinition.CategoryName} was not found on the machine. Application will be considered not in use.", target);
        }

        /// <summary>
        /// Used when the category exists but the counter does not; the message names both the
        /// counter and the category.
        /// </summary>
        public static PerfCounterDoesNotExistWarningData CounterNotFound(PerformanceCounterUsageMonitor target)
        {
            return new PerfCounterDoesNotExistWarningData($"Performance counter {target.CounterDefinition.CounterName} was not found in category {target.CounterDefinition.CategoryName} on the machine. Application will be considered not in use.", target);
        }

        /// <summary>
        /// Private so that instances come only from the two factory methods; both share one code
        /// and title and wrap the message in an InvalidOperationException.
        /// </summary>
        private PerfCounterDoesNotExistWarningData(string message, PerformanceCounterUsageMonitor target)
            : base(new InvalidOperationException(message),
                "42037",
                "PerfCounterDoesNotExistError",
                ErrorDataType.Warning,
                target)
        {

        }
    }
}
