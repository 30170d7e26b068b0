using Epic.Release.ArgumentParsing;
using Microsoft.Win32;

namespace Epic.Release.Distributed.IO
{
    /// <summary>
    /// Represents an object containing file information.
    /// </summary>
    public interface IDistributedFileInfo
    {
        /// <summary>
        /// Gets the directory path of the object.
        /// </summary>
        string DirectoryPath { get; }

        /// <summary>
        /// Gets the registry hive where the install path exists.
        /// If <value>RegistryHive</value> or <value>RegistryKeyPath</value> is null, the object will not search in the registry.
        /// </summary>
        RegistryHive RegistryHive { get; }

        /// <summary>
        /// Gets the registry view where the install path exists.
        /// If null, RegistryView will be the default value.
        /// </summary>
        RegistryView RegistryView { get; }

        /// <summary>
        /// Gets the path to the registry key.
        /// If <value>RegistryHive</value> or <value>RegistryKeyPath</value> is null, the object will not search in the registry.
        /// </summary>
        string RegistryKeyPath { get; }

        /// <summary>
        /// Gets the value name for the key in the registry key that indicates the directory path.
        /// </summary>
        string RegistryKeyValueName { get; }

        /// <summary>
        /// Gets the path of the file relative to the installation directory.
        /// </summary>
        string RelativeFilePath { get; }

        /// <summary>
        /// Gets the default action for the location of the file. Defaults to true.
        /// If true, if registry entry doesn't exist, the file location will be in the same drive as the Distributed Deployment Agent and the folder path will follow StandardFilePathInfo.DefaultMagicPath.
        /// If false, if registry entry doesn't exist, the file location will be in the same drive as the Distributed Deployment Agent and will use the root of that drive for the folder path.
        /// </summary>
        bool DefaultToSameDriveAsAgent { get; }

        /// <summary>
        /// Gets the default action of the status code if the registry location doesn't exist. Default to false.
        /// If true, if registry entry doesn't exist, will return a non success status code if fail.
        /// If false, if registry doesn't exist, will not return any error and will provide the client the file path.
        /// </summary>
        bool ContinueOnMissingRegistry { get; }
    }
}
