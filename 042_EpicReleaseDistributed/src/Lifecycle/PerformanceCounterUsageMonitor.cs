/*
 * Reports whether an application is in use from one performance counter's raw value.
 * CheckWhetherInUse first confirms that the category, the counter and, when one is named, the
 * instance exist, and treats any missing piece as not in use. It then reads the value once through
 * a read-only reader.
 */
using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Lifecycle
{
#pragma warning disable CS0618
    public class PerformanceCounterUsageMonitor : AutomationObservableBase, IUsageMonitor
    {
        private readonly IPerformanceCounterFactory _counterFactory;

        public PerformanceCounterUsageMonitor(
            IPerformanceCounterFactory counterFactory, IPerformanceCounterDefinition counterDefinition )
        {
            _counterFactory = counterFactory ?? throw new ArgumentNullException( nameof( counterFactory ) );
            CounterDefinition = counterDefinition ?? throw new ArgumentNullException( nameof( counterDefinition ) );
        }

        internal IPerformanceCounterDefinition CounterDefinition { get; }

        public bool CheckWhetherInUse()
        {
            // A missing category or counter raises a warning and yields false, so that case never
            // reports the application as in use.
            if ( !_counterFactory.CategoryExists( CounterDefinition.CategoryName ) )
            {
                OnWarning( PerfCounterDoesNotExistWarningData.CategoryNotFound( this ) );
                return false;
            }

            if ( !_counterFactory.CounterExists( CounterDefinition.CounterName, CounterDefinition.CategoryName ) )
            {
                OnWarning( PerfCounterDoesNotExistWarningData.CounterNotFound( this ) );
                return false;
            }

            // A null or empty InstanceName skips this check; a named instance that is absent is
            // only logged verbosely.
            if ( !string.IsNullOrEmpty( CounterDefinition.InstanceName ) &&
                 !_counterFactory.InstanceExists( CounterDefinition.InstanceName, CounterDefinition.CategoryName ) )
            {
                OnVerbose(
                    $"Instance {CounterDefinition.InstanceName} does not exist for performance counter category {CounterDefinition.CategoryName}. Application will be considered not in use." );
                return false;
            }

            long value;
            // The reader is disposed as soon as RawValue has been copied out.
            using ( var counterReader = _counterFactory.OpenReadOnly( CounterDefinition ) )
            {
                value = counterReader.RawValue;
            }

            // Negative values are ambiguous, likely indicating a typo in the configuration or an error in the
            // counter name, so just return true in these cases so as to not allow the application to update

            if ( value < 0 )
            {
                OnError( new PerfCounterInvalidDataErrorData( value, this ) );
                return true;
            }

            // Zero means idle and a positive value means busy. For example, 0 returns false, 3
            // returns true, and -1 raises an error and returns true.
            return value > 0;
        }
    }
#pragma warning restore CS0618
}
