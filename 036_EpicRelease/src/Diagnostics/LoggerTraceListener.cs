using System;
using System.Diagnostics;

namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// Passes the process's trace output, while it lives, to an <see cref="ILogger"/>, each message headed by the given
    /// prefix; it joins <see cref="Trace.Listeners"/> on construction and leaves on dispose.
    /// </summary>
    public class LoggerTraceListener : TraceListener
    {
        private readonly ILogger _logger;
        private readonly string _prefix;

        public LoggerTraceListener(ILogger logger, string prefix)
        {
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _prefix = prefix;
            Trace.Listeners.Add(this);
        }

        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message)
        {
            if (Filter != null && !Filter.ShouldTrace(eventCache, source, eventType, id, message, null, null, null))
            {
                return;
            }

            var text = $"{_prefix}: {message}";
            if (eventType <= TraceEventType.Error)
            {
                _logger.WriteError(text);
            }
            else if (eventType == TraceEventType.Warning)
            {
                _logger.WriteWarning(text);
            }
            else
            {
                _logger.WriteMessage(text);
            }
        }

        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string format, params object[] args)
        {
            TraceEvent(eventCache, source, eventType, id, args == null || args.Length == 0 ? format : string.Format(format, args));
        }

        public override void Write(string message)
        {
            _logger.WriteMessage($"{_prefix}: {message}");
        }

        public override void WriteLine(string message)
        {
            Write(message);
        }

        protected override void Dispose(bool disposing)
        {
            Trace.Listeners.Remove(this);
            base.Dispose(disposing);
        }
    }
}
