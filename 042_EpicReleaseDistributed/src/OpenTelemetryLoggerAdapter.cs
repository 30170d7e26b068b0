/*
 * Bridges the program's two logger interfaces to a Microsoft.Extensions.Logging logger that
 * exports to OpenTelemetry. Only errors are forwarded, warnings and plain messages are dropped,
 * and any id argument is ignored.
 */
using Epic.Release.Diagnostics;
using Microsoft.Extensions.Logging;
using System;

namespace Epic.Release.Distributed
{
    public class OpenTelemetryLoggerAdapter : IKnowledgebaseLogger, Epic.Release.Diagnostics.ILogger
    {
        private readonly Microsoft.Extensions.Logging.ILogger _msLogger;
        public OpenTelemetryLoggerAdapter(Microsoft.Extensions.Logging.ILogger msLogger)
        {
            // Rejects null at construction, so later calls can use _msLogger without checking.
            _msLogger = msLogger ?? throw new ArgumentNullException(nameof(msLogger));
        }

        void Epic.Release.Diagnostics.ILogger.WriteError(string error)
        {
            TryLogToOpenTelemetry(error);
        }
        /// <summary>
        /// Empty bodies: warnings and messages from either interface are dropped.
        /// </summary>
        void Epic.Release.Diagnostics.ILogger.WriteWarning(string warning) { }
        void Epic.Release.Diagnostics.ILogger.WriteMessage(string message) { }
        void IKnowledgebaseLogger.WriteError(string error, int id)
        {
            TryLogToOpenTelemetry(error);
        }

        void IKnowledgebaseLogger.WriteWarning(string warning, int id) { }
        void IKnowledgebaseLogger.WriteMessage(string message, int id) { }

        /// <summary>
        /// Swallows every exception, so a failing exporter never breaks the code that reported the
        /// error.
        /// </summary>
        private void TryLogToOpenTelemetry(string error)
        {
            try
            {
                // The text goes in as the value of the {Error} placeholder, so braces in it are
                // not read as template syntax.
                _msLogger.LogError("{Error}", error);
            }
            catch
            {
            }
        }
    }

}
