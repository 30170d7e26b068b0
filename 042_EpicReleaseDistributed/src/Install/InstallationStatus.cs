using System;

namespace Epic.Release.Distributed.Install
{
    /// <summary>
    /// Flags describing the agent's installation status.
    /// </summary>
    [Flags]
    public enum InstallationStatus
    {
        /// <summary>
        /// The agent is not installed.
        /// </summary>
        NotInstalled = 0,

        /// <summary>
        /// The agent is installed.
        /// </summary>
        Installed = 1,

        /// <summary>
        /// The security keys have been created.
        /// </summary>
        SecurityKeysCreated = 2,

        /// <summary>
        /// The failsafe for an incomplete install is engaged.
        /// </summary>
        IncompleteInstallFailsafeEngaged = 4
    }
}
