namespace Epic.Release.Distributed.Executers
{
    /// <summary>
    /// The status of an executer
    /// </summary>
    public enum ExecuterStatus
    {
        /// <summary>
        /// Indicates the executer hasn't run yet.
        /// </summary>
        NotStarted,

        /// <summary>
        /// Indicates the executer is currently running.
        /// </summary>
        Running,

        /// <summary>
        /// Indicates the executer has been asked to be stopped.
        /// </summary>
        Stopping,

        /// <summary>
        /// Indicates the executer has been stopped.
        /// </summary>
        Stopped
    }
}
