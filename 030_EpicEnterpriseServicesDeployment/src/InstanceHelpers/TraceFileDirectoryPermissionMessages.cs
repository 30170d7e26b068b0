namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    /// <summary>
    ///     Message writing flags for when setting IIS permissions on the Trace Files directory.
    ///     Some non-iis enterprise services deployments don't need this.
    /// </summary>
    public enum TraceFileDirectoryPermissionMessages
    {
        /// <summary>
        ///     Use the default behavior, where errors are errors
        /// </summary>
        AllowErrors = 0,

        /// <summary>
        ///     Write errors as warnings
        /// </summary>
        ErrorsAsWarnings,

        /// <summary>
        ///     Write errors as Verbose messages
        /// </summary>
        ErrorsAsVerbose,

        /// <summary>
        ///     Errors are errors for the first instance that sets permissions on a trace files directory in this process;
        ///     the instances after it that share the directory write them as Verbose messages
        /// </summary>
        UseFirstInstanceOnly
    }
}
