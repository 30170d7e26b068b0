using Epic.Release.IO;

namespace Epic.Release.Deployment
{
    /// <summary>
    /// Contract for a third party download provider
    /// </summary>
    public interface IThirdPartyDownloadDestinationProvider
    {
        /// <summary>
        /// Gets the destination file.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="fileHash">The file hash.</param>
        /// <returns></returns>
        IFileInfo GetDestinationFile(string fileName, string fileHash);
    }
}
