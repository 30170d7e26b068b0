using System;
using System.Collections.Generic;
using System.Linq;

namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// Hands every line to each of its loggers, in order.
    /// </summary>
    public class MultiplexLogger : IKnowledgebaseLogger
    {
        private readonly IReadOnlyList<IKnowledgebaseLogger> _loggers;

        public MultiplexLogger(params IKnowledgebaseLogger[] loggers)
        {
            _loggers = (loggers ?? throw new ArgumentNullException(nameof(loggers))).ToList();
        }

        public void WriteError(string error) => WriteError(error, 0);

        public void WriteWarning(string warning) => WriteWarning(warning, 0);

        public void WriteMessage(string message) => WriteMessage(message, 0);

        public void WriteError(string error, int id) => Each(l => l.WriteError(error, id));

        public void WriteWarning(string warning, int id) => Each(l => l.WriteWarning(warning, id));

        public void WriteMessage(string message, int id) => Each(l => l.WriteMessage(message, id));

        private void Each(Action<IKnowledgebaseLogger> write)
        {
            foreach (var logger in _loggers)
            {
                write(logger);
            }
        }
    }
}
