namespace Epic.Release.Distributed.ProcessorQueues
{
    /// <summary>
    /// The run status of a queue.
    /// </summary>
    public enum QueueStatus
    {
        /// <summary>
        /// Values rise in run order, from NotStarted at 0 to Stopped at 3.
        /// </summary>
        NotStarted = 0,

        Running = 1,

        Stopping = 2,

        Stopped = 3,
    }
}
