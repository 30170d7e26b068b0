using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData;

namespace Epic.Release.Distributed.ActionHelpers
{
    /// <summary>
    /// Provides functionality for getting the preferred drive for a specific application.
    /// </summary>
    public class ApplicationDriveProvider : AutomationObservableBase, IApplicationDriveProvider
    {
        /// <summary>
        /// Gets the default install drive.
        /// </summary>
        public string GetApplicationDrive(IInstallExeHelperData data)
        {
            // Returns the configured drive letters unchanged, with no registry lookup. Returns
            // null when DefaultInstallDriveLetters is unset.
            return data.DefaultInstallDriveLetters;
        }
    }
}
