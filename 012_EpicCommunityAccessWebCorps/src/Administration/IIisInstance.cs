namespace Epic.CommunityAccess.WebCorps.Administration
{
    using Epic.Release.Versioning;

    /// <summary>
    /// Represents an instance of an IIS application in SM.
    /// </summary>
    public interface IIisInstance
    {
        /// <summary>
        /// An ID value for the instance.
        /// </summary>
        int Id { get; set; }

        /// <summary>
        /// Gets or sets the parent application name.
        /// </summary>
        string IisApplicationName { get; set; }

        /// <summary>
        /// Gets or sets the web site name.
        /// </summary>
        string WebSiteName { get; set; }

        /// <summary>
        /// Gets or sets instance environment name.
        /// </summary>
        string EnvironmentName { get; set; }

        /// <summary>
        /// Gets or sets the instance version.
        /// </summary>
        MajorVersion EpicVersion { get; set; }

        /// <summary>
        /// Gets or sets the instance's full version number.
        /// </summary>
        System.Version FullVersion { get; set; }

        /// <summary>
        /// Gets or sets the application to install.
        /// </summary>
        EpicApplication ApplicationToInstall { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the instance is ActivationStaging.
        /// </summary>
        bool ActivationStaging { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the instance is an unmanaged instance.
        /// </summary>
        bool Unmanaged { get; set; }
    }
}
