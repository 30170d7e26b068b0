/*
 * Downloads every configured printer driver settings blob and stores each one as a local file. It
 * can later delete such files. DownloadDriverSettingsAsync makes sure the
 * PrintDriverSettingsDownloads folder exists under the helper's Epic directory. It then fetches
 * each driver's settings by id, one request after another, and maps the driver name to the written
 * file's full path. A failing request or write propagates out and leaves files written by earlier
 * iterations on disk. CleanUpFiles accepts paths such as the returned map's values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Epic.Release.Administration.Printing;
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.WebRequests;
using Epic.Release.IO;

namespace Epic.Release.Distributed.Actions.Printers
{
    internal class PrinterDriverSettingsDownloader : AutomationObservableBase, IPrinterDriverSettingsDownloader, IAutomationObservable
    {
        private readonly IReadOnlyDictionary<string, IPrinterDriverSettingsData> _driverSettingsForDriver;
        private readonly IWebRequestRunner _webRequestRunner;
        private readonly IDownloadHelper _downloadHelper;
        private readonly IFileSystemFileOperations _fileSystemFileOperations;
        private readonly IFileSystemDirectoryOperations _fileSystemDirectoryOperations;
        private readonly IFileSystemInfoFactory _fileSystemInfoFactory;

        public PrinterDriverSettingsDownloader(
            IReadOnlyDictionary<string, IPrinterDriverSettingsData> driverSettingsForDriver,
            IWebRequestRunner webRequestRunner,
            IDownloadHelper downloadHelper,
            IFileSystemOperations fileSystemOperations,
            IFileSystemInfoFactory fileSystemInfoFactory)
        {
            _driverSettingsForDriver = driverSettingsForDriver ?? throw new ArgumentNullException(nameof(driverSettingsForDriver));
            _webRequestRunner = webRequestRunner ?? throw new ArgumentNullException(nameof(webRequestRunner));
            _downloadHelper = downloadHelper ?? throw new ArgumentNullException(nameof(downloadHelper));
            // File and Directory both come from one object; a null object or a null property
            // throws with the same parameter name.
            _fileSystemFileOperations = fileSystemOperations?.File ?? throw new ArgumentNullException(nameof(fileSystemOperations));
            _fileSystemDirectoryOperations = fileSystemOperations?.Directory ?? throw new ArgumentNullException(nameof(fileSystemOperations));
            _fileSystemInfoFactory = fileSystemInfoFactory ?? throw new ArgumentNullException(nameof(fileSystemInfoFactory));
        }

        public async Task<IReadOnlyDictionary<string, string>> DownloadDriverSettingsAsync()
        {
            // Keys compare ordinally without case, so source keys "Hp" and "HP" would collapse
            // into one entry, with the later one winning.
            var downloadedFilesByDriver = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            string settingsDirectory = GetDriverSettingsDirectory();
            // The folder is prepared once before the loop so every file opened below has a parent.
            _fileSystemDirectoryOperations.TryCreateDirectory(settingsDirectory);

            foreach (string driverName in _driverSettingsForDriver.Keys)
            {
                IPrinterDriverSettingsData settingsData = _driverSettingsForDriver[driverName];
                // The file name depends only on SettingsId, so two drivers with the same id write
                // to and map to the same file.
                IFileInfo destinationFile = GetDriverSettingsFileInfo(settingsData);

                OnDebug("Downloading driver settings file for " + driverName);

                var request = new DownloadPrinterDriverSettingsFile(settingsData.SettingsId);
                PrinterDriverSettings settings = await _webRequestRunner.ExecuteWebRequestAsync<PrinterDriverSettings>(request);

                // FileMode.Create truncates any earlier file, and FileShare.None keeps others out
                // while writing.
                using (Stream stream = destinationFile.OpenAsync(FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                {
                    stream.Write(settings.Data, 0, settings.Data.Length);
                }

                downloadedFilesByDriver[driverName] = destinationFile.FullName;
            }

            return downloadedFilesByDriver;
        }

        public void CleanUpFiles(IEnumerable<string> filePaths)
        {
            // Paths are passed straight to DeleteFile with no checks, in enumeration order.
            foreach (string filePath in filePaths)
            {
                _fileSystemFileOperations.DeleteFile(filePath);
            }
        }

        private IFileInfo GetDriverSettingsFileInfo(IPrinterDriverSettingsData data)
        {
            // Example: SettingsId 42 gives "driver-settings-42.dat" inside the settings folder.
            string fileName = string.Format("driver-settings-{0}.dat", data.SettingsId);
            return _fileSystemInfoFactory.GetFile(FileSystemOperations.CombinePath(GetDriverSettingsDirectory(), fileName));
        }

        private string GetDriverSettingsDirectory()
        {
            string baseDirectory = _downloadHelper.GetEpicDirectory();
            return FileSystemOperations.CombinePath(baseDirectory, "PrintDriverSettingsDownloads");
        }
    }
}
