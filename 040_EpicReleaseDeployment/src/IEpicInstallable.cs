using Epic.Release.Versioning;

namespace Epic.Release.Deployment
{
    /// <summary>
    ///     Describes an Epic installable.
    /// </summary>
    public interface IEpicInstallable : IInstallable
    {
        /// <summary>
        ///     Gets the installer version.
        /// </summary>
        PackageVersion InstallerVersion { get; }
    }
}
