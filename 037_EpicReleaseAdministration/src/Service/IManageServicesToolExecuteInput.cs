namespace Epic.Release.Administration.Service
{
    /// <summary>
    /// execcute input for manage services tool
    /// </summary>
    public interface IManageServicesToolExecuteInput
    {
        /// <summary>
        /// Server Id
        /// </summary>
        int ServerId { get; }

        /// <summary>
        /// Server name
        /// </summary>
        string Server { get; }

        /// <summary>
        /// Service name
        /// </summary>
        string Service { get; }

        /// <summary>
        /// command
        /// </summary>
        string Command { get; }
    }
}
