using Epic.Release.Diagnostics;

namespace Epic.Release.Deployment
{
    /// <summary>
    /// The Installable contact
    /// </summary>
    public interface IInstallable : IAutomationObservable
    {
        /// <summary>
        /// Gets a value indicating whether this instance has install data.
        /// </summary>
        bool HasInstallData { get; }

        /// <summary>
        /// Gets a value indicating whether this instance has uninstall data.
        /// </summary>
        bool HasUninstallData { get; }

        /// <summary>
        /// Gets the status of the particular product.
        /// </summary>
        /// <returns></returns>
        InstallationStatus GetStatus();

        /// <summary>
        /// Installs the specified if requested by <see paramref="whatIf"/>, does a what-if scenario and logs things that would take place
        /// if true.
        /// </summary>
        /// <param name="whatIf">if set to <c>true</c> [what if].</param>
        /// <param name="isRepair">If set to <c>true</c> then the installer will attempt to repair existing installation.</param>
        /// <returns></returns>
        InstallationStatus Install(bool whatIf, bool isRepair);

        /// <summary>
        /// Uninstalls the specified if requested by <see paramref="whatIf"/>,does a what-if scenario and logs things that would take place
        /// if true.
        /// </summary>
        /// <param name="whatIf">if set to <c>true</c> [what if].</param>
        /// <returns></returns>
        InstallationStatus Uninstall(bool whatIf);
    }
}
