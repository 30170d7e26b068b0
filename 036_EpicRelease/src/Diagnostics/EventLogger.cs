using System;
using System.Diagnostics;

namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// Writes to the Windows event log under one source of the Epic log.
    /// </summary>
    public class EventLogger : IKnowledgebaseLogger
    {
        private readonly string _source;

        public EventLogger(string source)
        {
            if (String.IsNullOrEmpty(source))
            {
                throw new ArgumentNullException(nameof(source));
            }

            _source = source;
        }

        /// <summary>
        /// A logger of the given source; the source is registered to the Epic log by setup.
        /// </summary>
        public static EventLogger EpicEventLogger(string source)
        {
            return new EventLogger(source);
        }

        public void WriteError(string error) => WriteError(error, 0);

        public void WriteWarning(string warning) => WriteWarning(warning, 0);

        public void WriteMessage(string message) => WriteMessage(message, 0);

        public void WriteError(string error, int id) => Write(error, EventLogEntryType.Error, id);

        public void WriteWarning(string warning, int id) => Write(warning, EventLogEntryType.Warning, id);

        public void WriteMessage(string message, int id) => Write(message, EventLogEntryType.Information, id);

        private void Write(string text, EventLogEntryType type, int id)
        {
            EventLog.WriteEntry(_source, text, type, id);
        }
    }
}
