using System;
using Epic.Release.Deployment;
using Epic.Release.IO;

namespace Epic.Release.Distributed.Downloads
{
    /// <summary>
    /// Provide the destination where the file which will be downloaded
    /// </summary>
    internal class DownloadDestinationProvider : DownloadDestinationProviderBase
    {
        private readonly string _fileName;
        private readonly string _fileHash;
        private readonly IDownloadDestinationProvider _previousDestinationProvider;
        private readonly IDownloadDestinationProviderHelper _downloadDestinationProviderHelper;

        public DownloadDestinationProvider(string fileName, string programDataPath, string fileHash)
            : this(fileName, programDataPath, fileHash, new DownloadDestinationProviderHelper())
        {
        }

        public DownloadDestinationProvider(string fileName, string programDataPath, string fileHash, IDownloadDestinationProviderHelper downloadDestinationProviderHelper)
            : base(programDataPath)
        {
            // Blank or whitespace-only names and hashes are rejected in the same way as null ones.
            if(string.IsNullOrWhiteSpace(fileName))
            {
                throw new ArgumentNullException("fileName");
            }

            if (string.IsNullOrWhiteSpace(fileHash))
            {
                throw new ArgumentNullException("fileHash");
            }

            _fileName = fileName;
            _downloadDestinationProviderHelper = downloadDestinationProviderHelper ?? throw new ArgumentNullException("downloadDestinationProviderHelper");
            // Trimmed and upper-cased so that the hash folder name does not depend on input
            // formatting. For example, " ab12 " becomes "AB12".
            _fileHash = fileHash.Trim().ToUpper();
            _previousDestinationProvider = new NoHashDownloadDestinationProvider(fileName, programDataPath);
        }

        public override IFileInfo GetDestinationFile()
        {
            // The legacy provider throws an IOException when its path exceeds the maximum length.
            // In that case the exception propagates and the hashed path is not tried.
            var downloadFile = _previousDestinationProvider.GetDestinationFile();
            if (FileExists(downloadFile))
            {
                return downloadFile;
            }

            return GetDestinationFileWithHash();
        }

        /// <summary>
        /// Refreshes before reading Exists so the check reflects the file system now rather than
        /// cached state. Because the method is virtual, subclasses can replace the check.
        /// </summary>
        protected internal virtual bool FileExists(IFileInfo fileInfo)
        {
            fileInfo.Refresh();
            return fileInfo.Exists;
        }

        private IFileInfo GetDestinationFileWithHash()
        {
            // This is the candidate path; for example, C:\ProgramData\Downloads\AB12\setup.msi.
            // The helper receives the Downloads root, this candidate, the hash and the file name,
            // and its result is what gets returned.
            string filePath = FileSystemOperations.CombinePath(ProgramDataPath, DownloadHelper.DownloadDirectoryName, _fileHash, _fileName);
            filePath = _downloadDestinationProviderHelper.GetFinalDestinationPath(
                FileSystemOperations.CombinePath(ProgramDataPath, DownloadHelper.DownloadDirectoryName), filePath,
                _fileHash, _fileName);
            return new FileInfoAdapter(filePath);
        }
    }
}
