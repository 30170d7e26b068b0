/*
 * Places downloads directly in <programData>\Downloads\<fileName>, with no hash folder. It rejects
 * a blank file name at construction. When asked for the destination, it throws an IOException if
 * the combined path is longer than DownloadDestinationProviderHelper.MaxFilePathLength.
 * DownloadDestinationProvider also uses it to find files already stored at this location.
 */
using Epic.Release.Deployment;
using Epic.Release.IO;
using System;
using System.IO;

namespace Epic.Release.Distributed.Downloads
{
    /// <inheritdoc />
    /// <summary>
    /// Provide the destination where the file which will be downloaded
    /// </summary>
    [Obsolete("Use DownloadDestinationProvider instead")]
    class NoHashDownloadDestinationProvider : DownloadDestinationProviderBase
    {
        private readonly string _fileName;

        public NoHashDownloadDestinationProvider(string fileName, string programDataPath) : base(programDataPath)
        {
            if (string.IsNullOrWhiteSpace(fileName))
            {
                throw new ArgumentNullException(nameof(fileName));
            }

            _fileName = fileName;
        }

        public override IFileInfo GetDestinationFile()
        {
            string fileName = FileSystemOperations.CombinePath(ProgramDataPath, DownloadHelper.DownloadDirectoryName,
                _fileName);
            // The length check is done on the full combined path. For example, a long file name
            // under a short program data path can still fail it.
            if (fileName.Length > DownloadDestinationProviderHelper.MaxFilePathLength)
            {
                throw new IOException($"The file path of the destination download location is too long: \"{fileName}\"");
            }

            return new FileInfoAdapter(fileName);
        }
    }
}
