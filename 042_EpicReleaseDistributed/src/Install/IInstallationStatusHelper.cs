using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Install
{
    /// <summary>
    /// Shared interface for checking and/or modifying the agent's installation status.
    /// </summary>
    public interface IInstallationStatusHelper : IAutomationObservable
    {
        /// <summary>
        /// Determines if the install status flag is set for <paramref name="statusToCheck"/>
        /// </summary>
        /// <returns>True if it is set, false if it is not</returns>
        /// <param name="statusToCheck">Status flag to check against</param>
        bool IsInstallationFlagSet(InstallationStatus statusToCheck);

        /// <summary>
        /// Sets the specified installation status flag
        /// </summary>
        /// <param name="statusToSet">Status flag to set</param>
        void SetInstallationFlag(InstallationStatus statusToSet);

        /// <summary>
        ///  Clears the specified installation status flag, does nothing if mode wasn't set
        /// </summary>
        /// <param name="statusToClear">Status flag to clear</param>
        void ClearInstallationFlag(InstallationStatus statusToClear);
    }
}
