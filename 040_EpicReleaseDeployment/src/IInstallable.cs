using Epic.Release.Diagnostics;

namespace Epic.Release.Deployment
{
    /// <summary>
    ///     Describes an installable object.
    /// </summary>
    public interface IInstallable : IAutomationObservable
    {
        /// <summary>
        ///     Gets a value indicating whether the installable has install data.
        /// </summary>
        bool HasInstallData { get; }

        /// <summary>
        ///     Gets a value indicating whether the installable has uninstall data.
        /// </summary>
        bool HasUninstallData { get; }

        /// <summary>
        ///     Gets the status of the installable item.
        /// </summary>
        /// <returns>
        ///     The installation status of the installable item.
        /// </returns>
        InstallationStatus GetStatus();

        /// <summary>
        ///     Installs the target system.
        /// </summary>
        /// <param name="whatIf">
        ///     If set to <c>true</c> signifies an installation dry run.
        /// </param>
        /// <param name="isRepair">
        ///     If set to <c>true</c> if this is a repair.
        /// </param>
        /// <returns>
        ///     The status of the installation.
        /// </returns>
        InstallationStatus Install(bool whatIf, bool isRepair);

        /// <summary>
        ///     Uninstalls the target system.
        /// </summary>
        /// <param name="whatIf">
        ///     If set to <c>true</c> signifies an uninstallation dry run.
        /// </param>
        /// <returns>
        ///     The status of the uninstallation.
        /// </returns>
        InstallationStatus Uninstall(bool whatIf);
    }
}
