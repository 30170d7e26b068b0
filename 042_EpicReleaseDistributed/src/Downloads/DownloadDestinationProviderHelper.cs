using System.IO;
using Epic.Release.IO;

namespace Epic.Release.Distributed.Downloads
{
    /// <summary>
    /// Keeps a download's destination within the Windows path limit: the path the provider built where it fits, else
    /// the hash (with the file's extension) directly under the download directory.
    /// </summary>
    public class DownloadDestinationProviderHelper : IDownloadDestinationProviderHelper
    {
        /// <summary>
        /// MAX_PATH less the terminating null.
        /// </summary>
        public const int MaxFilePathLength = 259;

        /// <inheritdoc />
        public string GetFinalDestinationPath(string downloadDirectory, string destinationPath, string fileHash, string fileName)
        {
            if (destinationPath.Length <= MaxFilePathLength)
            {
                return destinationPath;
            }

            string shortPath = FileSystemOperations.CombinePath(downloadDirectory, fileHash + Path.GetExtension(fileName));
            if (shortPath.Length > MaxFilePathLength)
            {
                throw new IOException($"The file path of the destination download location is too long: \"{destinationPath}\"");
            }

            return shortPath;
        }
    }
}
