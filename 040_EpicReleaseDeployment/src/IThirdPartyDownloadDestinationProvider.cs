using Epic.Release.IO;

namespace Epic.Release.Deployment
{
    /// <summary>
    ///     Describes an object that provides an external destination for a third-party file.
    /// </summary>
    public interface IThirdPartyDownloadDestinationProvider
    {
        /// <summary>
        ///     Gets the destination file for a third-party file.
        /// </summary>
        /// <param name="fileName">
        ///     The name of the file.
        /// </param>
        /// <param name="fileHash">
        ///     The hash of the file.
        /// </param>
        /// <returns>
        ///     The <see cref="IFileInfo" /> that represents the file.
        /// </returns>
        IFileInfo GetDestinationFile(string fileName, string fileHash);
    }
}
