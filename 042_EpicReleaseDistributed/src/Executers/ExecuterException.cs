using System;

namespace Epic.Release.Distributed.Executers
{
    /// <summary>
    /// An executer's run failed.
    /// </summary>
    [Serializable]
    public class ExecuterException : Exception
    {
        public ExecuterException(string message) : base(message)
        {
        }

        public ExecuterException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
