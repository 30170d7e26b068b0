using Epic.Release.Deployment.WindowsInstaller;

namespace Epic.EnterpriseServices.Deployment
{
    /// <summary>
    /// Read-only inputs for an install run; only getters are declared, so callers cannot change
    /// values through this interface.
    /// </summary>
    internal interface IInterconnectInstallRunnerInput
    {
        /// <summary>
        ///     The Msi Package
        /// </summary>
        EpicMsiPackage MsiPackage { get; }

        /// <summary>
        ///     Package path.
        /// </summary>
        string MsiPackPath { get; }

        /// <summary>
        ///     Version of MSI to install.
        /// </summary>
        System.Version MsiPackVersion { get; }

        /// <summary>
        ///     The install drive letter.
        /// </summary>
        string InstallDriveLetter { get; }

        /// <summary>
        ///     Whether or not MsiPackPath refers to a MCM.
        /// </summary>
        bool MsiPackIsMcm { get; }

        bool WhatIf { get; }

        bool IsRepair { get; }
    }
}
