namespace Epic.Release.Administration.Service
{
    /// <inheritdoc cref="IManageServicesToolExecuteInput" />
    public class ManageServicesToolExecuteInputBase : IManageServicesToolExecuteInput
    {
        /// <inheritdoc cref="IManageServicesToolExecuteInput.ServerId" />
        public int ServerId { get; set; }

        /// <inheritdoc cref="IManageServicesToolExecuteInput.Server" />
        public string Server { get; set; }

        /// <inheritdoc cref="IManageServicesToolExecuteInput.Service" />
        public string Service { get; set; }

        /// <inheritdoc cref="IManageServicesToolExecuteInput.Command" />
        public string Command { get; set; }
    }
}
