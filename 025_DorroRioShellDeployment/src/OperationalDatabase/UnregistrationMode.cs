namespace DorroRio.Shell.Deployment.OperationalDatabase
{
    /// <summary>
    /// Desribes how an IIS application should be unregistered.
    /// </summary>
    public enum UnregistrationMode
    {
        /// <summary>
        /// Unregister the application for all users.
        /// </summary>
        All = 0,

        /// <summary>
        /// Unregister the application for internal users only.
        /// </summary>
        InternalOnly = 1,

        /// <summary>
        /// Unregister the application for external users only.
        /// </summary>
        ExternalOnly = 2
    }
}
