using System;

namespace Epic.Release.Distributed.RunContext.Service
{
    /// <summary>
    /// The agent's Windows service could not be switched to, started or stopped.
    /// </summary>
    [Serializable]
    public class ServiceException : Exception
    {
        public ServiceException(string message) : base(message)
        {
        }

        public ServiceException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
