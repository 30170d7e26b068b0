using System;

namespace Epic.Release.Distributed.ProcessorQueues
{
    /// <summary>
    /// Defines an exception used when working with <see cref="IProcessorQueue" /> instances.
    /// </summary>
    [Serializable]
	public class ProcessorQueueException : Exception
    {
        /// <summary>
        /// Initializes an instance of the <see cref="ProcessorQueueException" /> class.
        /// </summary>
        public ProcessorQueueException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes an instance of the <see cref="ProcessorQueueException" /> class.
        /// </summary>
        public ProcessorQueueException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
