using System;

namespace Epic.Release.Deployment
{
    /// <summary>
    ///     Describes an object that can install epx packages.
    /// </summary>
    /// <inheritdoc />
    public interface ISelfContainedInstaller : IEpicInstallable
    {
        /// <summary>
        ///     Gets the installation parameters.
        /// </summary>
        object Parameters { get; }

        /// <summary>
        ///     Gets the identifier of the <see cref="IPackageFileInfo" />.
        /// </summary>
        int PackageFileIdentifier { get; }

        /// <summary>
        ///     Gets the product contents friendly name.
        /// </summary>
        string ProductName { get; }

        /// <summary>
        ///     Gets the type of installer used by the epx package.
        /// </summary>
        InstallerType Schema { get; }

        /// <summary>
        ///     Gets the schema version of the epx package.
        /// </summary>
        Version SchemaVersion { get; }

        /// <summary>
        ///     Gets the cached installer path of the epx package.
        /// </summary>
        string CachedInstallerPath { get; }

        /// <summary>
        ///     Flushes the parameters of the installer.
        /// </summary>
        void FlushParameters();
    }
}
