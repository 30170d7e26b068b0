namespace Epic.Release.Deployment
{
    /// <summary>
    /// Installs a self contained installable (like an EXE, MSI, etc)
    /// </summary>
    public interface ISelfContainedInstaller : IEpicInstallable
    {
        /// <summary>
        /// Gets the parameters.
        /// </summary>
        object Parameters { get; }

        /// <summary>
        /// Gets the package file identifier.
        /// </summary>
        int PackageFileIdentifier { get; }

        /// <summary>
        /// Gets the name of the product.
        /// </summary>
        string ProductName { get; }

        /// <summary>
        /// Gets the schema.
        /// </summary>
        InstallerType Schema { get; }

        /// <summary>
        /// Gets the schema version.
        /// </summary>
        System.Version SchemaVersion { get; }

        /// <summary>
        /// Gets the cached installer path that was downloaded.
        /// </summary>
        string CachedInstallerPath { get; }

        /// <summary>
        /// Clears out any ephemeral properties.
        /// </summary>
        void FlushParameters();
    }
}
