/*
 * Builds error event arguments for System Pulse failures. Each method wraps the caller's exception
 * message, with host and URL context, in a new ApplicationException and passes it, with a fixed
 * code and name, to KnowledgebaseProviderBase.MakeError.
 */
using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Monitoring
{
    internal static class Knowledgebase
    {
        public static MessageEventArgs<ErrorData> GetDisableMonitoringAlertingFailure(Exception innerException, string hostName, string monitoringUrl, ISystemPulseReporter target)
        {
            // innerException must be non-null, since its Message is read here; only that message,
            // not the exception object itself, is kept in the new exception.
            var innerEx = new ApplicationException("Unable to disable alerting on " + hostName + " at System Pulse " + monitoringUrl + ": " + innerException.Message);
            return KnowledgebaseProviderBase.MakeError(innerEx, "44501", "DisableMonitoringAlertingFailure", ErrorDataType.InternalError, target);
        }

        public static MessageEventArgs<ErrorData> GetEnableMonitoringAlertingFailure(Exception innerException, string hostName, string monitoringUrl, ISystemPulseReporter target)
        {
            var innerEx = new ApplicationException("Unable to enable alerting on " + hostName + " at System Pulse " + monitoringUrl + ": " + innerException.Message);
            return KnowledgebaseProviderBase.MakeError(innerEx, "44502", "EnableMonitoringAlertingFailure", ErrorDataType.InternalError, target);
        }

        /// <summary>
        /// Unlike the two alerting methods, this one takes no host name, so the message names only
        /// the server URL.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetSystemPulseConnectionFailure(Exception innerException, string systemPulseUrl, ISystemPulseReporter target)
        {
            var innerEx = new ApplicationException("Unable to connect to System Pulse server " + systemPulseUrl + ": " + innerException.Message);
            return KnowledgebaseProviderBase.MakeError(innerEx, "44503", "SystemPulseConnectionFailure", ErrorDataType.InternalError, target);
        }
    }
}
