using Epic.Release.IO;

namespace Epic.Release.Deployment
{
    /// <summary>
    ///     An object that provides the destination for a downloaded file.
    /// </summary>
    public interface IDownloadDestinationProvider
    {
        /// <summary>
        ///     Gets the destination download file.
        /// </summary>
        /// <returns>
        ///     The <see cref="IFileInfo" />.
        /// </returns>
        IFileInfo GetDestinationFile();
    }
}
