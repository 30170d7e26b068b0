/*
 * Maps a third-party file's name and hash to a file object under a configured directory. The
 * constructor checks and stores the directory and a helper. GetDestinationFile builds a proposed
 * path from directory, hash and name, then returns whatever final path the helper chooses, wrapped
 * in a FileInfoAdapter.
 */
using System;
using Epic.Release.Deployment;
using Epic.Release.IO;

namespace Epic.Release.Distributed.Downloads
{
    internal class ThirdPartyFileDownloadDestinationProvider : IThirdPartyDownloadDestinationProvider
    {
        /// <summary>
        /// Uses a new DownloadDestinationProviderHelper as the default helper.
        /// </summary>
        public ThirdPartyFileDownloadDestinationProvider(string thirdPartyDirectory) : this(thirdPartyDirectory, new DownloadDestinationProviderHelper())
        {
        }

        public ThirdPartyFileDownloadDestinationProvider(string thirdPartyDirectory, IDownloadDestinationProviderHelper downloadDestinationProviderHelper)
        {
            // Null, empty and whitespace-only directories are all rejected.
            if (string.IsNullOrWhiteSpace(thirdPartyDirectory))
            {
                throw new ArgumentException("'thirdPartyDirectory' cannot be null or whitespace.", nameof(thirdPartyDirectory));
            }

            _thirdPartyDirectory = thirdPartyDirectory;
            _downloadDestinationProviderHelper = downloadDestinationProviderHelper ?? throw new ArgumentNullException(nameof(downloadDestinationProviderHelper));
        }

        /// <inheritdoc />
        public IFileInfo GetDestinationFile(string fileName, string fileHash)
        {
            // Whitespace-only names and hashes throw ArgumentNullException too, not
            // ArgumentException.
            if (string.IsNullOrWhiteSpace(fileName))
            {
                throw new ArgumentNullException(nameof(fileName));
            }
            if (string.IsNullOrWhiteSpace(fileHash))
            {
                throw new ArgumentNullException(nameof(fileHash));
            }

            // Path parts go directory, then hash, then file name.
            string destination = FileSystemOperations.CombinePath(_thirdPartyDirectory, fileHash, fileName);
            // The helper's result replaces the proposed path outright.
            destination = _downloadDestinationProviderHelper.GetFinalDestinationPath(_thirdPartyDirectory, destination, fileHash, fileName);

            return new FileInfoAdapter(destination);
        }

        private readonly string _thirdPartyDirectory;
        private readonly IDownloadDestinationProviderHelper _downloadDestinationProviderHelper;
    }
}
