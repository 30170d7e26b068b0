namespace DorroRio.Shell.Deployment.OperationalDatabase
{
    /// <summary>
    /// Describes the status of an IIS application
    /// in Hyperspace.
    /// </summary>
    public enum ApplicationStatus
    {
        /// <summary>
        /// The application is inactive.
        /// </summary>
        Inactive = 0,

        /// <summary>
        /// The application is in active deployment.
        /// </summary>
        Active = 1,

        /// <summary>
        /// The application is in testing.
        /// </summary>
        Testing = 2,

        /// <summary>
        /// The application is restricted for internal usage.
        /// </summary>
        Internal = 3
    }
}
