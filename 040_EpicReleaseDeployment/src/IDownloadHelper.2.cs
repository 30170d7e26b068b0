using Epic.Release.IO;
using Epic.Release.Security;

namespace Epic.Release.Deployment
{
    /// <summary>
    /// Contract for a download consolidator that determines where files are downloaded
    /// </summary>
    public interface IDownloadHelper
    {
        /// <summary>
        /// Gets the third party file destination provider.
        /// </summary>
        /// <returns></returns>
        IThirdPartyDownloadDestinationProvider GetThirdPartyFileDestinationProvider();

        /// <summary>
        /// Gets the default program files directory.
        /// </summary>
        /// <returns></returns>
        string GetDefault32BitProgramFilesDirectory();

        /// <summary>
        /// Gets the default program files (x86) directory
        /// </summary>
        /// <returns></returns>
        string GetDefault64BitProgramFilesDirectory();

        /// <summary>
        /// Gets the thrid party directory.
        /// </summary>
        /// <returns></returns>
        IDirectoryInfo GetThirdPartyDirectory();

        /// <summary>
        /// Gets a download destination provider for the specified destination file information.
        /// </summary>
        /// <param name="input">The input used to figure out the providers.</param>
        /// <returns></returns>
        IDownloadDestinationProvider GetDestinationProvider(IDestinationFileInfo input);

        /// <summary>
        /// Gets the stream hash verifier.
        /// </summary>
        /// <param name="fileHash">The file hash.</param>
        /// <param name="hashAlgorithmType">Type of the hash algorithm.</param>
        /// <returns></returns>
        IStreamHashVerifier GetStreamHashVerifier(string fileHash, HashAlgorithmType hashAlgorithmType);

        /// <summary>
        /// Gets the disk space operations for the specified drive name
        /// </summary>
        /// <param name="driveName"></param>
        /// <returns></returns>
        IDiskSpaceOperations GetDiskSpaceOperations(string driveName);
    }
}
