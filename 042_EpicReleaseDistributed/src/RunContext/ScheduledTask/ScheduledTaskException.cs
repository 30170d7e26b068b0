using System;

namespace Epic.Release.Distributed.RunContext.ScheduledTask
{
    /// <summary>
    /// A SCHTASKS operation on the agent's scheduled task failed.
    /// </summary>
    [Serializable]
    public class ScheduledTaskException : Exception
    {
        public ScheduledTaskException(string message) : base(message)
        {
        }

        public ScheduledTaskException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
