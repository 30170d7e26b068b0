/*
 * Carries a lifecycle outcome, the current maintenance mode status together with the observed
 * messages, as sent by WebRequestResultsReporter.
 */
using System.Collections.Generic;
using Epic.Release.Administration;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Lifecycle
{
    public class LifecycleResults
    {
        public MaintenanceModeStatus CurrentStatus { get; set; }

        public IReadOnlyList<ObservedMessage> Messages { get; set; }
    }
}
