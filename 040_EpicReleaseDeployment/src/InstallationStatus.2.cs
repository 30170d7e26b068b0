namespace Epic.Release.Deployment
{
    /// <summary>
    /// The installation status
    /// </summary>
    public enum InstallationStatus
    {
        /// <summary>
        /// The unknown
        /// </summary>
        Unknown,

        /// <summary>
        /// The installed
        /// </summary>
        Installed,

        /// <summary>
        /// The installed in different configuration
        /// </summary>
        InstalledInDifferentConfiguration,

        /// <summary>
        /// The absent
        /// </summary>
        Absent,

        /// <summary>
        /// The incompatible
        /// </summary>
        Incompatible,

        /// <summary>
        /// The broken
        /// </summary>
        Broken,

        /// <summary>
        /// The Incompatible but installed
        /// </summary>
        IncompatibleButInstalled,
    }
}
