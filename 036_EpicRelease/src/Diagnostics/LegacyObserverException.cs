using System;
using System.Runtime.Serialization;

namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// Carries the message of a failure reported by an older observer as an exception of its own.
    /// </summary>
    [Serializable]
    public class LegacyObserverException : Exception
    {
        public LegacyObserverException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected LegacyObserverException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
