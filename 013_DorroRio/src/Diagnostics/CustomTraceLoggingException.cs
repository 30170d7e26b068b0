using System;

namespace DorroRio.Diagnostics
{
    /// <summary>
    /// An exception that tells TraceWriter how to log it: an error wrapping one with OncePerDay
    /// set is logged once a day.
    /// </summary>
    [Serializable]
    public class CustomTraceLoggingException : Exception
    {
        public CustomTraceLoggingException(string message, bool oncePerDay)
            : base(message)
        {
            OncePerDay = oncePerDay;
        }

        public CustomTraceLoggingException(string message, Exception innerException, bool oncePerDay)
            : base(message, innerException)
        {
            OncePerDay = oncePerDay;
        }

        public bool OncePerDay { get; private set; }
    }
}
