namespace Epic.Release.Deployment
{
    /// <summary>
    ///     Represents the status of installation for an <see cref="IInstallable" />
    /// </summary>
    public enum InstallationStatus
    {
        /// <summary>
        ///     Represents the unknown case of installation.
        /// </summary>
        Unknown = 0,

        /// <summary>
        ///     Represents the installed state of installation.
        /// </summary>
        Installed = 1,

        /// <summary>
        ///     Represents the installed state of installation, but a different configuration.
        /// </summary>
        InstalledInDifferentConfiguration = 2,

        /// <summary>
        ///     Represents the case where the <see cref="IInstallable" /> is not installed.
        /// </summary>
        Absent = 3,

        /// <summary>
        ///     Represents the case where the <see cref="IInstallable" /> is not compatible with the target system.
        /// </summary>
        Incompatible = 4,

        /// <summary>
        ///     Represents the case where the <see cref="IInstallable" /> has encountered errors during the installation process.
        ///     The installation procedure may need to be re-run to repair the installation.
        /// </summary>
        Broken = 5,

        /// <summary>
        ///     Represents the case where an incompatible item is installed.
        /// </summary>
        IncompatibleButInstalled = 6,

        Error = 7,

        UnknownError = 8,

        NotApplicable = 9,

        PresentNotRemoved = 10
    }
}
