using Epic.Release.Windows;

namespace Epic.Release.Distributed.Actions.RetrievePublicKey
{
    /// <summary>
    /// Represents an object that contains file information that the RetrievePublicKey is trying to locate
    /// </summary>
    public interface IRetrievePublicKeyFileModel
    {
        /// <summary>
        /// Gets the registry key location.
        /// </summary>
        RegistryKeyLocation RegistryKeyLocation { get; }

        /// <summary>
        /// Gets the install directory registry entry name.
        /// </summary>
        string InstallDirectoryRegistryEntryName { get; }

        /// <summary>
        /// Gets the subfolder registry entry name.
        /// </summary>
        string SubfolderRegistryEntryName { get; }

        /// <summary>
        /// Gets the relative file path.
        /// </summary>
        string RelativeFilePath { get; }

        /// <summary>
        /// Gets the application id.
        /// </summary>
        int ApplicationId { get; }
    }
}
