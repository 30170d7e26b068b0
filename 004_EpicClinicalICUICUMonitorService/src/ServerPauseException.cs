using System;


namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    /// <summary>
    /// This exception indicates that the background has
    /// been asked to pause. It can be sent by the background
    /// to the client if necessary, or the client can throw
    /// it as well to inform the background that it needs to
    /// pause.
    /// </summary>
    public class ServerPauseException : Exception
    {
        /// <summary>
        /// All meaning is carried by the type. Each constructor passes its arguments straight to
        /// Exception.
        /// </summary>
        public ServerPauseException() : base()
        {
        }
        public ServerPauseException(string message) : base(message)
        {
        }
        public ServerPauseException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
