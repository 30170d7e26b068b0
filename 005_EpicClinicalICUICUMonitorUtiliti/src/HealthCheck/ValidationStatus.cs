/*
 * Serializable validation outcomes: Valid through Error are 1 to 3, and Invalid and PartiallyValid
 * follow as 4 and 5.
 */
using System;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities.HealthCheck {
    [Serializable]
    public enum ValidationStatus {
        Valid = 1,
        Warning = 2,
        Error = 3,
        Invalid,
        PartiallyValid
    }
}
