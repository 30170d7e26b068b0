using Epic.Release.Distributed.ActionData.Conditions;

namespace Epic.Release.Distributed.ActionData
{
    public interface IInstallExeHelperData : IDownloadFileData
    {
        bool UseCurrentInstallLocation { get; set; }

        string InstallLocationRegKeyPath { get; set; }

        string InstallLocationRegValueName { get; set; }

        bool Use64BitRegistryIfAvailable { get; set; }

        string DefaultInstallDriveLetters { get; set; }

        string DefaultInstallSubpath { get; set; }

        bool DefaultToSameDriveAsAgent { get; set; }

        string InstalledVersionsPath { get; }

        CheckAlreadyInstalledData AlreadyInstalledData { get; set; }
    }
}
