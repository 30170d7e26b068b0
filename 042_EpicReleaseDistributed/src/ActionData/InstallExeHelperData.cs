using System;
using Epic.Release.Distributed.IO;
using Epic.Release.Security;

namespace Epic.Release.Distributed.ActionData
{
    /// <summary>
    /// Data transfer object that downloads and returns the path to an exe to be launched externally.
    /// The file is checked for a hash before being returned to the client.
    /// </summary>
    [Serializable]
    public class InstallExeHelperData : DownloadFileData, IInstallExeHelperData
    {
        /// <summary>
        /// A relative path. It is resolved against whatever base directory the reader uses.
        /// </summary>
        private const string InstalledVersionsPathDefault = @"Data\InstalledVersions.json";

        /// <summary>
        /// Initializes a new instance of the <see cref="InstallExeHelperData" /> class.
        /// </summary>
        public InstallExeHelperData()
        {
            // InstalledVersionsPath has no setter, so this constructor is the only place it is
            // assigned. Instances built here always start with the default.
            InstalledVersionsPath = InstalledVersionsPathDefault;
        }

        /// <summary>
        /// Flag for deriving the installation location from the existing installation of the specific application
        /// </summary>
        public bool UseCurrentInstallLocation { get; set; }

        /// <summary>
        /// The registry key that stores the install location for a given exe
        /// </summary>
        public string InstallLocationRegKeyPath { get; set; }

        /// <summary>
        /// The name of the registry key value that stores where the exe is located after installation
        /// </summary>
        public string InstallLocationRegValueName { get; set; }

        /// <summary>
        /// If the file is a 32 bit file and the machine is x64 the registry read will be redirected to expect a 32 bit application.
        /// Enabling this flag allows the system to read the 64bit registry if it is present.
        /// </summary>
        public bool Use64BitRegistryIfAvailable { get; set; }

        /// <summary>
        /// The default install location for the specific exe
        /// </summary>
        public string DefaultInstallDriveLetters { get; set; }

        /// <summary>
        /// The sub-directory for a default install location
        /// </summary>
        public string DefaultInstallSubpath { get; set; }

        /// <summary>
        /// Forces the default install drive letter to be same as the Satellite drive
        /// </summary>
        public bool DefaultToSameDriveAsAgent { get; set; }

        /// <summary>
        /// The location to get the installed versions. Defaults to Data\InstalledVersions.json.
        /// </summary>
        public string InstalledVersionsPath { get; }

        /// <summary>
        /// Data transfer object for if the client should check if a package is already installed, and if so, whether the version matches a passed in file
        /// </summary>
        public CheckAlreadyInstalledData AlreadyInstalledData { get; set; }

    }
}
