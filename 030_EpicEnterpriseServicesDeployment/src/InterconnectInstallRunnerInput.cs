using Epic.Release.Deployment.WindowsInstaller;

namespace Epic.EnterpriseServices.Deployment
{
    /// <summary>
    /// What the staging install runner is given: the MSI package and how to install it.
    /// </summary>
    internal class InterconnectInstallRunnerInput : IInterconnectInstallRunnerInput
    {
        internal InterconnectInstallRunnerInput(EpicMsiPackage msiPackage, string msiPackPath, System.Version msiPackVersion, string installDriveLetter, bool msiPackIsMcm, bool whatIf, bool isRepair)
        {
            MsiPackage = msiPackage;
            MsiPackPath = msiPackPath;
            MsiPackVersion = msiPackVersion;
            InstallDriveLetter = installDriveLetter;
            MsiPackIsMcm = msiPackIsMcm;
            WhatIf = whatIf;
            IsRepair = isRepair;
        }

        public EpicMsiPackage MsiPackage { get; }

        public string MsiPackPath { get; }

        public System.Version MsiPackVersion { get; }

        public string InstallDriveLetter { get; }

        public bool MsiPackIsMcm { get; }

        public bool WhatIf { get; }

        public bool IsRepair { get; }
    }
}
