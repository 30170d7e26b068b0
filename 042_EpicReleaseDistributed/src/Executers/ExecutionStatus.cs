namespace Epic.Release.Distributed.Executers
{
    /// <summary>
    /// The status of an execution context
    /// </summary>
    public enum ExecutionStatus
    {
        /// <summary>
        /// Indicates the execution is currently running.
        /// </summary>
        Running,

        /// <summary>
        /// Indicates the execution has been completed.
        /// </summary>
        Completed,

        /// <summary>
        /// Indicates the execution has been restarted.
        /// </summary>
        Restarted,

        /// <summary>
        /// Indicates the execution has been cancelled.
        /// </summary>
        Cancelled
    }
}
