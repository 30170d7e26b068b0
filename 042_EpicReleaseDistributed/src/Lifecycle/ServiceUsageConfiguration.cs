/*
 * Service usage settings: the inherited Timeout, the services to watch, and MinimumWaitTime, which
 * adds a timeout-only monitor when it is positive.
 */
using System;
using System.Collections.Generic;

namespace Epic.Release.Distributed.Lifecycle
{
    public class ServiceUsageConfiguration : TimeoutConfiguration, IServiceUsageConfiguration
    {
        public IReadOnlyCollection<string> ServiceNames { get; set; }

        public TimeSpan MinimumWaitTime { get; set; }
    }
}
