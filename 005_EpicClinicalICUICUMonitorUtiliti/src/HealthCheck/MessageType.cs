/*
 * Serializable message severities: Error is 0, and the rest follow as 1 to 4.
 */
using System;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities.HealthCheck {
    [Serializable]
    public enum MessageType {
        Error = 0,
        Warning,
        Verbose,
        Debug,
        Information
    }
}
