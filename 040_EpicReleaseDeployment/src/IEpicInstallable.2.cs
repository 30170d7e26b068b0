using Epic.Release.Diagnostics;
using Epic.Release.Versioning;

namespace Epic.Release.Deployment
{
    /// <summary>
    /// Installer for Epic packages
    /// </summary>
    public interface IEpicInstallable : IInstallable
    {
        /// <summary>
        /// Gets the installer version.
        /// </summary>
        PackageVersion InstallerVersion { get; }
    }
}
