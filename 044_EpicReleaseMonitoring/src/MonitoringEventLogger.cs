using System;
using System.Diagnostics;
using Epic.EnterpriseMonitoring;
using Epic.Release.Diagnostics;

namespace Epic.Release.Monitoring
{
    /// <summary>
    /// Facilitates monitoring specific logging.
    /// </summary>
    internal class MonitoringEventLogger : Epic.EnterpriseMonitoring.ILogger
    {
        private readonly Epic.Release.Diagnostics.ILogger _logger;

        public MonitoringEventLogger(Epic.Release.Diagnostics.ILogger logger)
        {
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        /// <summary>
        /// Logs a status event of a certain type to the different log listeners
        /// </summary>
        /// <param name="entryType">The event type</param>
        /// <param name="message">The message associated with this event</param>
        public void LogStatus(EventLogEntryType entryType, string message)
        {
            // Information, SuccessAudit and FailureAudit all fall through to the default case.
            // That means failure audits are logged as plain messages, not errors.
            switch (entryType)
            {
                case EventLogEntryType.Error:
                    _logger.WriteError(message);
                    break;
                case EventLogEntryType.Warning:
                    _logger.WriteWarning(message);
                    break;
                default:
                    _logger.WriteMessage(message);
                    break;
            }
        }
    }
}
