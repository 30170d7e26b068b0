using Epic.Release.IO;

namespace Epic.Release.Deployment
{
    /// <summary>
    /// Contract for a download destination provider
    /// </summary>
    public interface IDownloadDestinationProvider
    {
        /// <summary>
        /// Gets the destination file.
        /// </summary>
        /// <returns></returns>
        IFileInfo GetDestinationFile();
    }
}
