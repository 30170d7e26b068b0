namespace Epic.CommunityAccess.WebCorps.Administration
{
    /// <summary>
    /// The ECLink status.
    /// </summary>
    public enum ECLinkStatus
    {
        /// <summary>
        /// The none.
        /// </summary>
        None = 0,

        /// <summary>
        /// The success.
        /// </summary>
        Success,

        /// <summary>
        /// The error.
        /// </summary>
        Error,

        /// <summary>
        /// The environment connection failed.
        /// </summary>
        EnvironmentConnectionFailed,

        /// <summary>
        /// The command not found.
        /// </summary>
        CommandNotFound,

        /// <summary>
        /// Indicates SSO already done for environment.
        /// </summary>
        SkipSSO
    }
}
