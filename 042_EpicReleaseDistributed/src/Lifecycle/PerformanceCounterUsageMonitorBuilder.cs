/*
 * Builds one usage monitor from a performance counter configuration: a
 * PerformanceCounterUsageMonitor for each distinct definition, all sharing one
 * SystemPerformanceCounterFactory. The monitors are combined in a CompositeUsageMonitor, which is
 * always wrapped in a TimeoutUsageMonitorDecorator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Lifecycle
{
    public class PerformanceCounterUsageMonitorBuilder : UsageMonitorBuilderBase<IPerformanceCounterMonitorConfiguration>
    {
        private readonly ILifecycleManagementContext _context;

        public PerformanceCounterUsageMonitorBuilder( ILifecycleManagementContext context )
        {
            _context = context ?? throw new ArgumentNullException( nameof( context ) );
        }

        public override IUsageMonitor Build( IPerformanceCounterMonitorConfiguration configuration )
        {
            if ( configuration == null )
            {
                throw new ArgumentNullException( nameof( configuration ) );
            }

            IPerformanceCounterFactory counterFactory = new SystemPerformanceCounterFactory();

            var monitors = new List<PerformanceCounterUsageMonitor>();
            // Distinct drops definitions that are equal under their own equality, so a repeated
            // definition is read only once.
            foreach ( var definition in configuration.CounterDefinitions.Distinct() )
            {
                monitors.Add( new PerformanceCounterUsageMonitor( counterFactory, definition ) );
            }

            var resultBeforeTimeoutDecorated = new CompositeUsageMonitor( monitors );

            // The decorator is applied unconditionally, so this configuration needs a positive
            // Timeout; zero or less throws ArgumentOutOfRangeException from the decorator's
            // constructor.
            return new TimeoutUsageMonitorDecorator(
                resultBeforeTimeoutDecorated, configuration.Timeout, _context, CurrentTimeProxy.Get() );
        }
    }
}
