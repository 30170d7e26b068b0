using System;
using System.Diagnostics;

namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// Gives a logger of an event-log source when setup has registered that source to the log.
    /// </summary>
    public interface IEventLogFactory
    {
        bool TryGet(string source, string log, out IKnowledgebaseLogger logger);
    }

    public class EventLogFactory : IEventLogFactory
    {
        public bool TryGet(string source, string log, out IKnowledgebaseLogger logger)
        {
            logger = null;
            if (!EventLog.SourceExists(source) || !String.Equals(EventLog.LogNameFromSourceName(source, "."), log, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            logger = new EventLogger(source);
            return true;
        }
    }

    /// <summary>
    /// A logger that discards every write, for when no event-log source is registered.
    /// </summary>
    public class NullLogger : IKnowledgebaseLogger
    {
        public void WriteError(string error) { }

        public void WriteWarning(string warning) { }

        public void WriteMessage(string message) { }

        public void WriteError(string error, int id) { }

        public void WriteWarning(string warning, int id) { }

        public void WriteMessage(string message, int id) { }
    }
}
