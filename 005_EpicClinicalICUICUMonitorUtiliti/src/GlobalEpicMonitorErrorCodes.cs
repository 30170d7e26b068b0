/*
 * Application-wide error codes, numbered from 1000, for licensing, user and session failures.
 */
namespace Epic.Clinical.ICU.ICUMonitor.Utilities {
    public enum GlobalEpicMonitorErrorCodes {
        NotLicensed = 1000,
        UserNotValid = 1001,
        SessionInvalid = 1002
    }
}
