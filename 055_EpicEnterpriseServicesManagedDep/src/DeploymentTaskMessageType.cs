namespace Epic.EnterpriseServices.ManagedDeployment
{
    /// <summary>
    /// Identifies the different severity types of DeploymentTaskMessage
    /// </summary>
    public enum DeploymentTaskMessageType
    {
        /// <summary>
        /// Verbose message type
        /// </summary>
        Verbose,

        /// <summary>
        /// Debug message type
        /// </summary>
        Debug,

        /// <summary>
        /// Warning message type
        /// </summary>
        Warning
    }
}
