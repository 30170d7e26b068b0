/*
 * Carries the cache service's appsettings.json forward into a new package install. Execute first
 * checks that the new install directory exists, then tries to copy appsettings.json from the web
 * application's physical path as IIS currently reports it. Only when that copy is skipped does it
 * rewrite the logging path inside the new package's own appsettings.json so logs land under the
 * cache file root. Failures to resolve the IIS path surface as warnings, and any failure while
 * rewriting the log path is reduced to a warning plus debug output.
 */
using System;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using Epic.Release.Administration.Web;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed;
using Epic.Release.IO;

namespace Epic.Release.Caching.Distributed
{
    public class KuiperCacheServiceSettingsCopyAction : ObservableOperationBase
    {
        private const string LogsFolderName = @"logs";
        /// <summary>
        /// Joined onto CacheFileRootLocation to form the log file path written into
        /// appsettings.json.
        /// </summary>
        private const string LogFileNameTemplate = @"logs\cachelog-.log";

        private readonly KuiperCacheServiceSettingsCopyData _copyData;
        private readonly IFileSystemInfoFactory _fileSystemInfoFactory;
        private readonly IIisPathOperations _iisPathOperations;
        private readonly IFileSystemFileOperations _fileSystemFileOperations;
        private readonly IFileSystemJsonOperations _fileSystemJsonOperations;
        
        public const string AppSettingFileName = "appsettings.json";

        public KuiperCacheServiceSettingsCopyAction(KuiperCacheServiceSettingsCopyData copyData)
            : this(copyData, new SystemFileSystemInfoFactory(), new IisPathOperations(), new SystemFileSystemOperations().File, new SystemFileSystemOperations().Json)
        {
        }

        /// <summary>
        /// Every dependency is required; a null argument throws ArgumentNullException at
        /// construction rather than during Execute.
        /// </summary>
        internal KuiperCacheServiceSettingsCopyAction(KuiperCacheServiceSettingsCopyData copyData,
            IFileSystemInfoFactory fileSystemInfoFactory, IIisPathOperations iisPathOperations, IFileSystemFileOperations fileSystemFileOperations, IFileSystemJsonOperations fileSystemJsonOperations)
        {
            _copyData = copyData ?? throw new ArgumentNullException(nameof(copyData));
            _fileSystemInfoFactory = fileSystemInfoFactory ?? throw new ArgumentNullException(nameof(fileSystemInfoFactory));
            _iisPathOperations = iisPathOperations ?? throw new ArgumentNullException(nameof(iisPathOperations));
            _fileSystemFileOperations = fileSystemFileOperations ?? throw new ArgumentNullException(nameof(fileSystemFileOperations));
            _fileSystemJsonOperations = fileSystemJsonOperations ?? throw new ArgumentNullException(nameof(fileSystemJsonOperations));
        }

        public override void Execute()
        {
            var currentPackageInstallDirectory = _fileSystemInfoFactory.GetDirectory(_copyData.CurrentPackageInstallDirectory);
            if (!currentPackageInstallDirectory.Exists)
            {
                OnError(Knowledgebase.GetDirectoryNotExistsError(_copyData.CurrentPackageInstallDirectory, this));
                return;
            }

            // A copied file is left as it is, so any log path it already holds is kept; the
            // default log location is written only when nothing was copied.
            if (!CopyAppSettings())
            {
                UpdateLogLocation(currentPackageInstallDirectory);
            }
        }

        private void UpdateLogLocation(IDirectoryInfo currentPackageInstallDirectory)
        {
            // Built from the resolved directory's FullName, e.g. C:\Install gives
            // C:\Install\appsettings.json.
            var pathToAppSettings = GetPathToAppSettings(currentPackageInstallDirectory.FullName);
            try
            {
                var appsettings = _fileSystemInfoFactory.GetFile(pathToAppSettings);
                if (!appsettings.Exists)
                {
                    OnWarning($"Skipping updating the logs location in appsettings.json as the file could not be found at {pathToAppSettings}");
                    return;
                }

                // Backslashes are doubled, e.g. root D:\Cache gives D:\Cache\logs\cachelog-.log,
                // which becomes D:\\Cache\\logs\\cachelog-.log; this value feeds only the verbose
                // message, and the assignment below recomputes it.
                var serilogRollingFilePathToArg = Path.Combine(_copyData.CacheFileRootLocation, LogFileNameTemplate).Replace("\\", "\\\\");
                OnVerbose($"Setting default logs location of {serilogRollingFilePathToArg} in appsettings.json");

                // Messages from the file operations are relayed through this operation only while
                // this block is active.
                using (SubscribeTo(_fileSystemFileOperations))
                {
                    var appsettingsJson = _fileSystemFileOperations.ReadFileAsString(appsettings, Encoding.UTF8);
                    // Parsed without a type so that only one nested value is touched; if any level
                    // of Serilog.WriteTo[0].Args is absent, the access throws and the catch below
                    // turns it into a warning.
                    dynamic appsettingsDynamic = JsonConvert.DeserializeObject(appsettingsJson);

                    // Only the first WriteTo entry's path is overwritten; all other content is
                    // written back as read.
                    appsettingsDynamic["Serilog"]["WriteTo"][0]["Args"]["path"] = Path.Combine(_copyData.CacheFileRootLocation, LogFileNameTemplate).Replace("\\", "\\\\");

                    _fileSystemJsonOperations.WriteJsonImmediately(appsettings, appsettingsDynamic, Encoding.UTF8);
                }
            }
            catch (Exception ex)
            {
                // Any failure here, whether reading, parsing, a missing JSON path or writing, is
                // downgraded so Execute still completes, with exception details logged only at
                // debug level.
                OnWarning($"Unable to set the logs location in {pathToAppSettings}.");
                OnDebug(ex);
            }
        }

        internal static string GetPathToAppSettings(string installLocationPath)
        {
            return Path.Combine(installLocationPath, AppSettingFileName);
        }

        /// <summary>
        /// Returns true only after copying appsettings.json from the IIS application's physical
        /// path into the current package directory; false means the copy was skipped.
        /// </summary>
        private bool CopyAppSettings()
        {
            // IIS lookup errors are configured to arrive as warnings, so an application that
            // cannot be resolved skips the copy instead of failing the operation.
            using (SubscribeTo(_iisPathOperations.ConfigureObservable(new ConfiguredObservableOptions {ErrorAsWarning = true})))
            {
                string applicationPhysicalPath;
                if (!_iisPathOperations.GetApplicationPhysicalPath(_copyData.WebsiteName, _copyData.ApplicationName,
                    out applicationPhysicalPath))
                {
                    OnVerbose($"Skipping copying {AppSettingFileName} as the physical directory of web application cannot be determined");
                    return false;
                }

                // Looked up where IIS currently points the application, which the verbose message
                // below treats as the previous package.
                var previousAppSettingsPath = _fileSystemInfoFactory.GetFile(Path.Combine(applicationPhysicalPath, AppSettingFileName));
                if (!previousAppSettingsPath.Exists)
                {
                    OnVerbose($"Skipping copying {AppSettingFileName} as the file could not be found at {applicationPhysicalPath}");
                    return false;
                }

                OnVerbose($"Copying {AppSettingFileName} from previous package to current package install");

                using (SubscribeTo(_fileSystemFileOperations))
                {
                    // The destination is the current install directory, which Execute has already
                    // confirmed exists.
                    _fileSystemFileOperations.CopyFile(previousAppSettingsPath.FullName, Path.Combine(_copyData.CurrentPackageInstallDirectory, AppSettingFileName));
                    return true;
                }
            }
        }
    }
}
