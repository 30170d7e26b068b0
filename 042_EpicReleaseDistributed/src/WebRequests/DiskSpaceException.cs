using System;

namespace Epic.Release.Distributed.WebRequests
{
    /// <summary>
    /// This exception is thrown when we run out of disk space.
    /// </summary>
    [Serializable]
    public class DiskSpaceException : Exception
    {
        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="message">Exception message.</param>
        public DiskSpaceException(string message) : base(message)
        {
            // Empty.
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="innerException">Nested exception.</param>
        public DiskSpaceException(string message, Exception innerException) : base(message, innerException)
        {
            // Empty.
        }
    }
}
