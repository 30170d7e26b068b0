/*
 * Settable Timeout, used by the usage monitor configurations that derive from this class.
 */
using System;

namespace Epic.Release.Distributed.Lifecycle
{
    public class TimeoutConfiguration : ITimeoutConfiguration
    {
        public TimeSpan Timeout { get; set; }
    }
}
