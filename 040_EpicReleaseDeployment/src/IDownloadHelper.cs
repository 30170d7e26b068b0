using Epic.Release.Administration;
using Epic.Release.IO;
using Epic.Release.Security;

namespace Epic.Release.Deployment
{
    /// <summary>
    ///     A helper for downloading files to prescribed places and validating them.
    /// </summary>
    public interface IDownloadHelper
    {
        /// <summary>
        ///     Gets an <see cref="IThirdPartyDownloadDestinationProvider" /> object that can be used to get the destination of a
        ///     downloaded file.
        /// </summary>
        /// <returns>
        ///     A provider of the download destination.
        /// </returns>
        IThirdPartyDownloadDestinationProvider GetThirdPartyFileDestinationProvider();

        /// <summary>
        ///     Gets the path to the default 32-bit program files directory.
        /// </summary>
        /// <returns>
        ///     The 32-bit program files directory on Windows machines.
        /// </returns>
        string GetDefault32BitProgramFilesDirectory();

        /// <summary>
        ///     Gets the path to the default 64-bit program files directory.
        /// </summary>
        /// <returns>
        ///     The 64-bit program files directory on Windows machines.
        /// </returns>
        string GetDefault64BitProgramFilesDirectory();

        /// <summary>
        ///     Gets the Epic Directory on the host system.
        /// </summary>
        /// <returns>
        ///     The path to the Epic directory.
        /// </returns>
        string GetEpicDirectory();

        /// <summary>
        ///     Gets the file system directory for third-party software.
        /// </summary>
        /// <returns>
        ///     The file system directory information for third-party software.
        /// </returns>
        IDirectoryInfo GetThirdPartyDirectory();

        /// <summary>
        ///     Gets the destination provider for a destination file.
        /// </summary>
        /// <param name="input">
        ///     The input for the provider.
        /// </param>
        /// <returns>
        ///     The provider for the destination file.
        /// </returns>
        IDownloadDestinationProvider GetDestinationProvider(IDestinationFileInfo input);

        /// <summary>
        ///     Gets the stream hash verifier.
        /// </summary>
        /// <param name="fileHash">
        ///     The file hash.
        /// </param>
        /// <param name="hashAlgorithmType">
        ///     The hash algorithm type.
        /// </param>
        /// <returns>
        ///     The <see cref="IStreamHashVerifier" />.
        /// </returns>
        IStreamHashVerifier GetStreamHashVerifier(string fileHash, HashAlgorithmType hashAlgorithmType);

        /// <summary>
        ///     Gets the disk space operations.
        /// </summary>
        /// <param name="driveName">The name of the drive for which disk space operations should be obtained.</param>
        /// <returns>
        ///     The <see cref="IDiskSpaceOperations" />.
        /// </returns>
        IDiskSpaceOperations GetDiskSpaceOperations(string driveName);
    }
}
