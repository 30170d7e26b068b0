using Epic.Release.Distributed.ActionData.Conditions;

namespace Epic.Release.Distributed.ActionData
{
    public interface IInstallExeData : IInstallData, IDownloadPackageFileData
    {
        /// <summary>
        /// Gets the registry location to search for an existing installation
        /// </summary>
        string InstallLocationRegKeyPath { get; }

        /// <summary>
        /// Gets the registry value name that contains the location of an existing installation
        /// </summary>
        string InstallLocationRegValueName { get; }

        /// <summary>
        /// Gets install argument to update with the specific location to install to (if needed)
        /// </summary>
        string InstallLocationArgKey { get; }

        /// <summary>
        /// Gets the drive letters that to look for to decide whether or not we should install to the same
        /// drive the agent is running on or on the default drives specified.
        /// </summary>
        string DefaultInstallDriveLetters { get; }

        /// <summary>
        /// Gets the default install location subpath to use if installing to a drive in 
        /// string DefaultInstallDriveLetters
        /// </summary>
        string DefaultInstallSubpath { get; }

        /// <summary>
        /// Gets whether or not to check the 64-bit registry on 64-bit systems
        /// </summary>
        bool Use64BitRegistryIfAvailable { get; }

        /// <summary>
        /// Gets the path of the installed versions file
        /// </summary>
        string InstalledVersionsPath { get; }

        CheckAlreadyInstalledData AlreadyInstalledData { get; set; }

        DowngradeData DowngradeData { get; }
    }
}
