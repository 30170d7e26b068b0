/*
 * Downloads a package file, or a set of third-party files, from a list of CDN source
 * configurations, falling back from one source to the next. A CdnSourceTracker built in the
 * constructor holds the shared fallback state. Both public methods reset it, loop over the
 * configurations it offers, and run pre-download tasks through the downloader processor. They then
 * stream each file with the external web request runner or a Bits transfer provider, as the
 * configuration's ThrottlingProviderPreference picks. Third-party outcomes accumulate in one
 * ThirdPartyFilesResultInformation object that is passed through every pass and becomes the result
 * list after a final hash check.
 */
using Epic.Release.Administration;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using DorroRio.Security;
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.Downloads.Models;
using Epic.Release.Distributed.WebRequests;
using Epic.Release.IO;
using Epic.Release.Monitoring;

namespace Epic.Release.Distributed.Downloads
{
    /// <summary>
    /// Serves one package file and its listed secondary files. Per-run state lives in the source
    /// tracker, so each public download method resets the tracker before it starts looping over
    /// sources. Helper messages reach this object's observers only while a SubscribeTo scope is
    /// open around the call.
    /// </summary>
    internal class CdnDownloaderHelper : AutomationObservableBase, ICdnDownloaderHelper
    {
        private readonly IReadOnlyList<ICdnDownloadSourceConfiguration> _cdnConfigurations;
        private readonly IExternalWebRequestRunner _webRequestRunner;
        private readonly IWebRequestRunner _internalWebRequestRunner;
        private readonly IDownloadTokenHelper _downloadTokenHelper;
        private readonly IDownloadTokenCanceler _downloadTokenCanceler;
        private readonly IThirdPartyFileScanner _thirdPartyFileScanner;
        /// <summary>
        /// The third-party files this instance may download, as given to the constructor. The list
        /// is the starting input for the hash scan, and its FilePath values give destination file
        /// names.
        /// </summary>
        private readonly List<ThirdPartyFilePathActionInfo> _secondaryFilePaths;
        /// <summary>
        /// Holds the same entries keyed by Id, built once in the constructor for lookups during
        /// processing. A duplicate Id in the list makes the constructor throw from Dictionary.Add.
        /// </summary>
        private readonly Dictionary<int, ThirdPartyFilePathActionInfo> _secondaryFilePathsMap;
        private readonly IDownloaderProcessor _downloaderProcessor;
        private readonly int _packageFileId;
        private readonly IReadOnlyCollection<int> _otherProviderSources;
        private readonly PackageSourceProvider _provider;
        private readonly IFileSystemInfoFactory _fileSystemInfo;
        /// <summary>
        /// Owns the source fallback state used by both download paths: which configurations have
        /// tokens, which one is active, and whether any remain to try.
        /// </summary>
        private readonly CdnSourceTracker _sourceTracker;
        /// <summary>
        /// A separate observable for per-file errors, so that its messages can be turned into
        /// warnings through ConfigureObservable while other sources remain.
        /// </summary>
        private readonly CdnDownloadHelperErrorLogger _errorLogger;
        private readonly ITransferProviderFactory _transferProviderFactory;
        private readonly IDownloadHelper _downloadHelper;

        /// <summary>
        /// Production entry point. It creates the scanner, token helper, file system factory and
        /// transfer factory, takes the web request runners and download helper from the current
        /// client context, and then delegates to the injectable constructor.
        /// </summary>
        public CdnDownloaderHelper(
            IReadOnlyList<ICdnDownloadSourceConfiguration> cdnConfigurations,
            int packageFileId,
            long jobId,
            List<ThirdPartyFilePathActionInfo> secondaryFilePaths,
            IDownloadTokenCanceler downloadTokenCanceler,
            IDownloaderProcessor downloaderProcessor,
            IReadOnlyCollection<int> otherProviderSources,
            PackageSourceProvider provider)
            : this(
                cdnConfigurations,
                packageFileId,
                jobId,
                secondaryFilePaths,
                new ThirdPartyFileScanner(),
                ClientContextFactory.GetClientContext().ExternalWebRequestRunner,
                ClientContextFactory.GetClientContext().WebRequestRunner,
                downloadTokenCanceler,
                new DownloadTokenHelper(CurrentTimeProxy.Get()),
                downloaderProcessor,
                otherProviderSources,
                provider,
                new SystemFileSystemInfoFactory(),
                new TransferProviderFactory(),
                ClientContextFactory.GetClientContext().DownloadHelper)
        {
        }

        /// <summary>
        /// Takes every collaborator explicitly. All of them except provider are null-checked and
        /// throw ArgumentNullException. jobId is not stored; it is only handed to the source
        /// tracker.
        /// </summary>
        internal CdnDownloaderHelper(
            IReadOnlyList<ICdnDownloadSourceConfiguration> cdnConfigurations,
            int packageFileId,
            long jobId,
            List<ThirdPartyFilePathActionInfo> secondaryFilePaths,
            IThirdPartyFileScanner thirdPartyFileScanner,
            IExternalWebRequestRunner webRequestRunner,
            IWebRequestRunner internalWebRequestRunner,
            IDownloadTokenCanceler downloadTokenCanceler,
            IDownloadTokenHelper downloadTokenHelper,
            IDownloaderProcessor downloaderProcessor,
            IReadOnlyCollection<int> otherProviderSources,
            PackageSourceProvider provider,
            IFileSystemInfoFactory fileSystemInfo,
            ITransferProviderFactory transferProviderFactory,
            IDownloadHelper downloadHelper)
        {
            _webRequestRunner = webRequestRunner ?? throw new ArgumentNullException(nameof(webRequestRunner));
            _internalWebRequestRunner = internalWebRequestRunner ?? throw new ArgumentNullException(nameof(internalWebRequestRunner));
            _cdnConfigurations = cdnConfigurations ?? throw new ArgumentNullException(nameof(cdnConfigurations));
            _downloadTokenHelper = downloadTokenHelper ?? throw new ArgumentNullException(nameof(downloadTokenHelper));
            _downloaderProcessor = downloaderProcessor ?? throw new ArgumentNullException(nameof(downloaderProcessor));
            _otherProviderSources = otherProviderSources ?? throw new ArgumentNullException(nameof(otherProviderSources));
            _provider = provider;
            _transferProviderFactory = transferProviderFactory ?? throw new ArgumentNullException(nameof(transferProviderFactory));
            _downloadTokenCanceler = downloadTokenCanceler ?? throw new ArgumentNullException(nameof(downloadTokenCanceler));
            _secondaryFilePaths = secondaryFilePaths ?? throw new ArgumentNullException(nameof(secondaryFilePaths));
            // Built before the tracker so file Ids can be resolved directly later. For example,
            // entries with Ids 4 and 9 give the map {4, 9}, and a second entry with Id 4 would
            // throw here.
            _secondaryFilePathsMap = new Dictionary<int, ThirdPartyFilePathActionInfo>();
            foreach (ThirdPartyFilePathActionInfo filePathInfo in _secondaryFilePaths)
            {
                _secondaryFilePathsMap.Add(filePathInfo.Id, filePathInfo);
            }

            _packageFileId = packageFileId;
            _thirdPartyFileScanner = thirdPartyFileScanner ?? throw new ArgumentNullException(nameof(thirdPartyFileScanner));
            _fileSystemInfo = fileSystemInfo ?? throw new ArgumentNullException(nameof(fileSystemInfo));
            // Built last among the shared collaborators because it receives the values of the
            // fields assigned above, including _packageFileId.
            _sourceTracker = new CdnSourceTracker(
                _cdnConfigurations, _internalWebRequestRunner, _provider, _downloadTokenHelper, _downloadTokenCanceler, _otherProviderSources, _packageFileId, jobId);
            _errorLogger = new CdnDownloadHelperErrorLogger();
            _downloadHelper = downloadHelper ?? throw new ArgumentNullException(nameof(downloadHelper));
        }

        /// <inheritdoc/>
        public async Task<DownloadFileResult> DownloadFileInternalAsync(
            IFileInfo destinationFile,
            CancellationToken cancellationToken,
            bool addKuiperAuthorizationHeader)
        {
            // Resume offset. If a partial file from an earlier attempt exists, its length becomes
            // the first byte to request; a 40 MB leftover makes the request start at byte
            // 41943040. The offset is computed once and reused for every source tried below.
            long startBytes = 0;

            // Refresh first so that Exists and Length describe the file on disk now rather than a
            // cached state.
            destinationFile.Refresh();
            if (destinationFile.Exists)
            {
                startBytes = destinationFile.Length;
            }

            // Reset runs inside a subscription so anything the tracker reports while resetting is
            // forwarded to this object's observers. The subscription ends right after the reset.
            using (this.SubscribeTo(_sourceTracker))
            {
                _sourceTracker.Reset();
            }

            // The outer loop enumerates ConfigurationsWithTokens again after each refresh. The
            // inner foreach is left with break whenever the tracker has been refreshed and still
            // has candidates.
            while (_sourceTracker.HasConfigurationsToTry)
            {
                foreach (ICdnDownloadSourceConfiguration configuration in _sourceTracker.ConfigurationsWithTokens)
                {
                    // Set the current source as the active source
                    using (this.SubscribeTo(_sourceTracker))
                    {
                        // A configuration the tracker refuses to activate is skipped without
                        // running any pre-download tasks.
                        var isSourceValid = await _sourceTracker.TrySetActiveAsync(configuration);
                        if (!isSourceValid)
                        {
                            continue;
                        }
                    }

                    // The pre-download outcome decides what happens with this source. Complete
                    // means download now, waiting means stop and hand the status back, and
                    // anything else means skip this source.
                    var preDownloadResult = await this.RunEpicPreDownloadTasksAsync(configuration, cancellationToken);

                    if (preDownloadResult.Status.IsCompleteStatus())
                    {
                        DownloadFileResult downloadResult =
                            await this.DownloadInternalAsync(destinationFile, startBytes, configuration, cancellationToken, addKuiperAuthorizationHeader);

                        // Any status other than Error, such as success or warning, ends the
                        // search. Only an Error falls through to trying another source.
                        if (downloadResult.Status != DistributedActionStatus.Error)
                        {
                            return downloadResult;
                        }
                    }
                    else if (preDownloadResult.Status.IsWaitingStatus())
                    {
                        this.OnVerbose($"Tasks for downloading {destinationFile.Name} are in progress, check back later.");
                        // Returned as it is so the caller sees the waiting status and can try
                        // again later; no other source is attempted.
                        return preDownloadResult;
                    }
                    else
                    {
                        this.OnVerbose($"The pre-download check failed. Skipping download from source {_sourceTracker.GetSourceName(configuration)}");
                    }

                    // select a new bucket to get configurations from.
                    using (this.SubscribeTo(_sourceTracker))
                    {
                        // Called with null for the file list, whereas the third-party path passes
                        // the files it still needs.
                        await _sourceTracker.RefreshConfigurationsWithTokensAsync(null);
                    }

                    // After any failed attempt the foreach is abandoned. If the refresh left
                    // candidates, break lets the while loop start enumerating again; otherwise no
                    // source is left and an error is returned at once.
                    if (_sourceTracker.HasConfigurationsToTry)
                    {
                        break;
                    }

                    return UnavailableSourcesError();
                }
            }

            // Reached when the tracker reports no configurations, either before the loop or after
            // an inner pass ends without returning.
            return UnavailableSourcesError();
        }

        /// <inheritdoc/>
        public async Task<List<DownloadFileResult>> DownloadMultipleThirdPartyFilesInternalAsync(
            CancellationToken cancellationToken,
            bool addKuiperAuthorizationHeader)
        {
            // The disk-space helper is bound to the drive named by the third-party directory's
            // root, so space checks apply to the place files are written.
            IDirectoryInfo destinationDirectory = _downloadHelper.GetThirdPartyDirectory();
            IDiskSpaceOperations diskSpaceOperations = _downloadHelper.GetDiskSpaceOperations(destinationDirectory.Root.Name);

            // The returned list is treated as the files still to download. Success logging is on
            // here, while failure logging is off until the final check.
            List<ThirdPartyFilePathActionInfo> filesToConsider = _thirdPartyFileScanner.VerifyThirdPartyFileHashes(
                _secondaryFilePaths,
                destinationDirectory,
                logSuccess: true,
                logFailure: false);

            // A null or empty list means nothing needs downloading, so an empty result list is
            // returned without contacting any source.
            if (filesToConsider?.Any() != true)
            {
                return new List<DownloadFileResult>();
            }

            // Refresh to make sure we see the files that VerifyThirdPartyFileHashes downloaded (if any).
            destinationDirectory.Refresh();

            // Accumulates successes, failures, waiting files and disk-space state across every
            // configuration tried. ProcessUrlsToDownloadAsync returns this same object, so
            // reassigning it keeps the state.
            var resultInformation = new ThirdPartyFilesResultInformation();

            using (this.SubscribeTo(_sourceTracker))
            {
                _sourceTracker.Reset();
                // The tracker is refreshed with only the files still needed. If no configuration
                // results, an unavailable-sources error is recorded and the loop below does not
                // run.
                await _sourceTracker.RefreshConfigurationsWithTokensAsync(filesPathsToConsider: filesToConsider);
                if (!_sourceTracker.HasConfigurationsToTry)
                {
                    resultInformation.FailedFilePathResults.Add(UnavailableSourcesError());
                }
            }

            // Set when a pass leaves no failures or disk space runs out; it ends both loops.
            bool allFilesProcessed = false;

            while (_sourceTracker.HasConfigurationsToTry && !allFilesProcessed)
            {
                foreach (ICdnDownloadSourceConfiguration configuration in _sourceTracker.ConfigurationsWithTokens)
                {
                    using (this.SubscribeTo(_sourceTracker))
                    {
                        var isSourceValid = await _sourceTracker.TrySetActiveAsync(configuration);
                        if (!isSourceValid)
                        {
                            continue;
                        }
                    }

                    // Narrows this source's URLs to files that have neither succeeded nor are
                    // waiting. A source with nothing left to fetch is skipped.
                    var fullUrlPathsToProcess = this.GetFullUrlsAndHashesToProcess(configuration.FullThirdPartyUrls, resultInformation, filesToConsider);
                    if (!fullUrlPathsToProcess.Any())
                    {
                        continue;
                    }

                    resultInformation =
                        await this.ProcessUrlsToDownloadAsync(fullUrlPathsToProcess, configuration, cancellationToken, addKuiperAuthorizationHeader,
                            resultInformation, diskSpaceOperations);

                    // Stop on low disk space, since every other source would need the same room,
                    // or when this pass left no failed files.
                    if (resultInformation.HasLowDiskSpace ||
                        resultInformation.FailedFilesInfo?.Any() != true)
                    {
                        allFilesProcessed = true;
                        break;
                    }

                    // select a new bucket to get configurations from.
                    List<ThirdPartyFilePathActionInfo> failedFileResults = GetFailedFileDownloadUrls(resultInformation);

                    // The refresh is limited to the files that failed, so the tracker picks
                    // configurations for just those.
                    using (this.SubscribeTo(_sourceTracker))
                    {
                        await _sourceTracker.RefreshConfigurationsWithTokensAsync(filesPathsToConsider: failedFileResults);
                    }

                    // With no source left, an unavailable-sources error joins the failure results.
                    // Otherwise the failures are cleared so they are not reported while a source
                    // may still deliver them, and the next configuration retries every file not
                    // yet successful or waiting.
                    if (!_sourceTracker.HasConfigurationsToTry)
                    {
                        resultInformation.FailedFilePathResults.Add(UnavailableSourcesError());
                    }
                    else
                    {
                        resultInformation.FailedFilesInfo.Clear();
                        resultInformation.FailedFilePathResults.Clear();
                    }
                }
            }

            // The final hash check over the recorded successes decides whether the collected
            // results are returned or replaced by a single error.
            var verificationSucceeded = this.DidFilesDownloadSuccessfully(destinationDirectory, resultInformation);

            return resultInformation.GetResult(verificationSucceeded);
        }

        /// <summary>
        /// Downloads each file for one configuration in turn and records its outcome in result,
        /// which it returns. fileSizeSum starts at the total for the pass and drops by a file's
        /// size on success, so each disk check covers only what is still to come. For files of 100,
        /// 200 and 300 MB it checks 600 MB, then 500 MB, then 300 MB.
        /// </summary>
        private async Task<ThirdPartyFilesResultInformation> ProcessUrlsToDownloadAsync(
            Dictionary<int, ThirdPartyFilePathActionInfo> urlsToDownload,
            ICdnDownloadSourceConfiguration configuration,
            CancellationToken cancellationToken,
            bool addKuiperAuthorizationHeader,
            ThirdPartyFilesResultInformation result,
            IDiskSpaceOperations diskSpaceOperations)
        {
            long fileSizeSum = TotalSizeOfAllFiles(urlsToDownload);

            foreach (KeyValuePair<int, ThirdPartyFilePathActionInfo> thirdPartyFile in urlsToDownload)
            {
                int thirdPartyFileId = thirdPartyFile.Key;
                string thirdPartyFileUrl = thirdPartyFile.Value.FilePath;

                var preDownloadResult = await this.RunThirdPartyPreDownloadTasksAsync(thirdPartyFileId, configuration, cancellationToken);

                // Waiting files stay out of the failure map; they are tracked separately so later
                // passes skip them instead of asking another source.
                if (preDownloadResult.Status.IsWaitingStatus())
                {
                    this.OnVerbose($"Tasks for downloading third-party file {thirdPartyFileId} are in progress, check back later.");
                    result.WaitingFiles.Add(thirdPartyFileId);
                    result.WaitingFilePathResults.Add(preDownloadResult);
                    continue;
                }
                else if (!preDownloadResult.Status.IsCompleteStatus())
                {
                    result.FailedFilesInfo[thirdPartyFileId] = thirdPartyFileUrl;
                    continue;
                }

                // The name comes from the original secondary path rather than the full CDN URL,
                // and it is passed to the destination provider together with the file hash.
                IFileInfo destinationFile =
                    _downloadHelper.GetThirdPartyFileDestinationProvider().GetDestinationFile(GetFileName(_secondaryFilePathsMap[thirdPartyFileId].FilePath), thirdPartyFile.Value.FileHash);
                IDirectoryInfo destinationDirectory = _fileSystemInfo.GetDirectory(destinationFile.DirectoryName);
                // The destination directory is created before any download so the file can be
                // opened in it.
                destinationDirectory.Create();

                // Once low space has been seen, every remaining file in the pass is marked failed
                // without another check. The flag also marks a problem as already logged for later
                // Bits downloads.
                if (result.HasLowDiskSpace || !diskSpaceOperations.HasEnoughSpaceWithBuffer(fileSizeSum))
                {
                    result.HasLowDiskSpace = true;
                    result.HasPreviouslyLoggedErrorOrWarning = true;
                    result.FailedFilesInfo[thirdPartyFileId] = thirdPartyFileUrl;

                    continue;
                }

                var downloadResult = await this.DownloadThirdPartyInternalAsync(
                    destinationFile,
                    configuration,
                    thirdPartyFileUrl,
                    cancellationToken,
                    addKuiperAuthorizationHeader,
                    result.HasPreviouslyLoggedErrorOrWarning);

                // Remembered so that later Bits downloads in this run receive
                // hasPreviouslyLoggedErrorOrWarning as true.
                if (downloadResult.Status == DistributedActionStatus.Error || downloadResult.Status == DistributedActionStatus.Warning)
                {
                    result.HasPreviouslyLoggedErrorOrWarning = true;
                }

                // Refresh before reading Exists and Length, which the download may have changed.
                // The error-logger subscription opened next lasts until the end of this iteration
                // and reports errors as warnings while the tracker still has configurations.
                destinationFile.Refresh();
                using IDisposable errorObserver = this.SubscribeTo(
                    _errorLogger.ConfigureObservable(new ConfiguredObservableOptions { ErrorAsWarning = _sourceTracker.HasConfigurationsToTry }));
                if (downloadResult.Status.IsCompleteStatus())
                {
                    // A complete status with a zero-length file counts as a failed download. The
                    // empty file is deleted and the file stays eligible for another source.
                    if (destinationFile.Exists && destinationFile.Length == 0)
                    {
                        _errorLogger.OnDestinationFileMissing(destinationFile.FullName, thirdPartyFileUrl);
                        destinationFile.Delete();
                        result.FailedFilesInfo[thirdPartyFileId] = thirdPartyFileUrl;
                        continue;
                    }

                    result.SuccessfulFilePathResults.Add(downloadResult);
                    result.SuccessfulFilePaths.Add(_secondaryFilePathsMap[thirdPartyFileId]);
                    // Only successful files reduce the space still required by later checks.
                    fileSizeSum -= thirdPartyFile.Value.FileSize;
                }
                else if (downloadResult.Status.IsErrorStatus())
                {
                    if (destinationFile.Exists && destinationFile.Length >= 0)
                    {
                        // The destination file was created, but the download failed. We should try to clean it up if we can
                        // so that it doesn't cause issues when attempting to resume the download from another CDN.
                        destinationFile.Delete();
                    }

                    // Logged after cleanup, as a warning while the tracker still has
                    // configurations and as an error otherwise.
                    _errorLogger.OnErrorStatus(destinationFile.FullName, thirdPartyFileUrl);
                    result.FailedFilesInfo[thirdPartyFileId] = thirdPartyFileUrl;
                }
            }

            // Raises one insufficient-space error per pass. It states the buffered size still
            // needed and the free space, each converted to megabytes or gigabytes with its unit.
            if (result.HasLowDiskSpace)
            {
                this.OnError(
                    Knowledgebase.InsufficientDiskSpaceError(
                        diskSpaceOperations.ConvertBytesToMegabytesOrGigabytes(diskSpaceOperations.AddBuffer(fileSizeSum), out string fileSizeSumMeasurementUnit),
                        fileSizeSumMeasurementUnit,
                        diskSpaceOperations.ConvertBytesToMegabytesOrGigabytes(diskSpaceOperations.GetTotalFreeSpace(), out string availableSpaceMeasurementUnit),
                        availableSpaceMeasurementUnit,
                        this));
            }

            return result;
        }

        /// <summary>
        /// Sums FileSize across the pass in a long; an empty dictionary gives 0.
        /// </summary>
        private long TotalSizeOfAllFiles(Dictionary<int, ThirdPartyFilePathActionInfo> urlsToDownload)
        {
            long fileSizeSum = 0;

            foreach (KeyValuePair<int, ThirdPartyFilePathActionInfo> thirdPartyFile in urlsToDownload)
            {
                fileSizeSum += thirdPartyFile.Value.FileSize;
            }

            return fileSizeSum;
        }

        /// <summary>
        /// Maps failed Ids back to their original secondary entries, which hold the original path
        /// rather than the full URL, for the tracker refresh. Ids that are absent from the map are
        /// dropped.
        /// </summary>
        private List<ThirdPartyFilePathActionInfo> GetFailedFileDownloadUrls(ThirdPartyFilesResultInformation result)
        {
            var failedUrls = new List<ThirdPartyFilePathActionInfo>();
            foreach (var failedFile in result.FailedFilesInfo.Keys)
            {
                if (_secondaryFilePathsMap.TryGetValue(failedFile, out ThirdPartyFilePathActionInfo info))
                {
                    failedUrls.Add(info);
                }
            }

            return failedUrls;
        }

        /// <summary>
        /// Runs the hash scan again over the files recorded as successful, this time with failure
        /// logging on. Any entry it returns means at least one downloaded file did not verify, and
        /// the whole run is then reported as failed.
        /// </summary>
        private bool DidFilesDownloadSuccessfully(IDirectoryInfo destinationDirectory, ThirdPartyFilesResultInformation result)
        {
            using (this.SubscribeTo(_thirdPartyFileScanner))
            {
                List<ThirdPartyFilePathActionInfo> verifiedHashes = _thirdPartyFileScanner.VerifyThirdPartyFileHashes(
                    result.SuccessfulFilePaths,
                    destinationDirectory,
                    logSuccess: false,
                    logFailure: true);
                if (verifiedHashes.Any())
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Builds the download list for one configuration. Each of its URLs whose Id is neither
        /// successful nor waiting is paired with the secondary entry of the same Id, taking the
        /// full URL path from the configuration and the hash and size from the entry. For example,
        /// URL Id 7 and entry Id 7 with size 500 give key 7 with that URL and size 500. URLs with
        /// no matching entry are left out.
        /// </summary>
        private Dictionary<int, ThirdPartyFilePathActionInfo> GetFullUrlsAndHashesToProcess(
            IList<ThirdPartyFullUrl> urls,
            ThirdPartyFilesResultInformation resultInfo,
            List<ThirdPartyFilePathActionInfo> secondaryFilePaths)
        {
            var urlsToProcess = new Dictionary<int, ThirdPartyFilePathActionInfo>();
            var fullUrlDataToHash = new List<ThirdPartyFullUrl>();
            // A deferred query over the current successes. resultInfo does not change in this
            // method, so each evaluation inside Contains sees the same set.
            IEnumerable<int> successfulFiles = resultInfo.SuccessfulFilePaths.Select(f => f.Id);
            foreach (var url in urls)
            {
                if (!successfulFiles.Contains(url.Id) && !resultInfo.WaitingFiles.Contains(url.Id))
                {
                    fullUrlDataToHash.Add(url);
                }
            }

            foreach (var url in fullUrlDataToHash)
            {
                foreach (var file in secondaryFilePaths)
                {
                    if (url.Id == file.Id)
                    {
                        urlsToProcess[url.Id] =
                            new ThirdPartyFilePathActionInfo
                            {
                                Id = url.Id,
                                FilePath = url.FullUrlPath,
                                FileHash = file.FileHash,
                                FileSize = file.FileSize
                            };
                        break;
                    }
                }
            }

            return urlsToProcess;
        }

        /// <summary>
        /// Runs package-level pre-download tasks for a configuration and wraps the processor's
        /// status in a result tagged with the configuration Id.
        /// </summary>
        private async Task<DownloadFileResult> RunEpicPreDownloadTasksAsync(
            ICdnDownloadSourceConfiguration configuration,
            CancellationToken cancellationToken)
        {
            using (this.SubscribeTo(_downloaderProcessor))
            {
                var processorResult = await _downloaderProcessor.RunEpicFilePreDownloadTasksAsync(configuration, cancellationToken);

                return new DownloadFileResult(configuration.Id, processorResult, true);
            }
        }

        /// <summary>
        /// Per-file counterpart of RunEpicPreDownloadTasksAsync; the processor receives the
        /// third-party file Id as well as the configuration.
        /// </summary>
        private async Task<DownloadFileResult> RunThirdPartyPreDownloadTasksAsync(
            int thirdPartyFileId,
            ICdnDownloadSourceConfiguration configuration,
            CancellationToken cancellationToken)
        {
            using (this.SubscribeTo(_downloaderProcessor))
            {
                var processorResult = await _downloaderProcessor.RunThirdPartyPreDownloadTasksAsync(thirdPartyFileId, configuration, cancellationToken);

                return new DownloadFileResult(configuration.Id, processorResult, true);
            }
        }

        /// <summary>
        /// Takes the text after the last '/' and drops any query string, so a/b/tool.msi?v=2 gives
        /// tool.msi. A path without '/' keeps the whole string, because LastIndexOf returns -1 and
        /// adding 1 gives index 0.
        /// </summary>
        private string GetFileName(string fullFilePath)
        {
            var basePath = fullFilePath.Substring(fullFilePath.LastIndexOf("/")+1);
            var fileName = basePath.Split('?')[0];
            return fileName;
        }

        /// <summary>
        /// Fetches the package file from the configuration's Path with the transport its
        /// ThrottlingProviderPreference selects. Only the Epic and Bits preferences are handled;
        /// any other value gives an Error result.
        /// </summary>
        private async Task<DownloadFileResult> DownloadInternalAsync(
            IFileInfo destinationFile,
            long startBytes,
            ICdnDownloadSourceConfiguration configuration,
            CancellationToken cancellationToken,
            bool addKuiperAuthorizationHeader)
        {
            // check type of provider. If it is Epic use the ExternalWebRequestRunner
            var uri = new Uri(configuration.Path);
            var cdnHostUrl = uri.Host;
            this.OnVerbose($"Downloading from {cdnHostUrl}.");
            if (configuration.ThrottlingProviderPreference == ThrottlingProvider.Epic)
            {
                IKnowledgebaseLogger eventSatelliteLogger = EventLogger.EpicEventLogger("EpicSatellite");
                eventSatelliteLogger.WriteMessage($"Streaming from {cdnHostUrl} to destination file {destinationFile.FullName}.");
                this.OnVerbose($"Streaming file from {cdnHostUrl}.");

                // OpenOrCreate keeps existing bytes, which matches passing StartBytes with
                // SupportPartialDownload. FileShare.None keeps other handles off the file while it
                // is written.
                using (Stream destinationStream = destinationFile.OpenAsync(FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None))
                {
                    ExternalDownloadRequest externalDownloadRequest = new ExternalDownloadRequest
                    {
                        StartBytes = startBytes,
                        DestinationStream = destinationStream,
                        CancellationToken = cancellationToken,
                        Url = new Uri(configuration.Path),
                        SupportPartialDownload = true,
                        RequestHeaders = await this.GetRequestHeaderDictionaryAsync(addKuiperAuthorizationHeader)
                    };

                    using (this.SubscribeTo(_webRequestRunner))
                    {
                        WebResponseData<object> downloadResponse = await _webRequestRunner.ProcessDownloadRequestAsync(externalDownloadRequest);

                        // The unsuccessful response is only logged at verbose level. The Error
                        // result lets the caller move on to another source.
                        if (downloadResponse.Success)
                        {
                            return new DownloadFileResult(configuration.Id, DistributedActionStatus.Success, true);
                        }

                        string errorMessage = $"Failed to download file: {downloadResponse.FormatUnsuccessfulResponse()}";
                        this.OnVerbose(errorMessage);
                        return new DownloadFileResult(configuration.Id, DistributedActionStatus.Error, true);
                    }
                }
            }
            else if (configuration.ThrottlingProviderPreference == ThrottlingProvider.Bits)
            {
                // The Bits provider's errors become warnings while other configurations remain,
                // and false is passed for the previous-error flag.
                var transferProviderConfiguration = new TransferProviderConfiguration(destinationFile, cancellationToken);

                var bitsConfig = new BitsTransferConfiguration
                {
                    Source = configuration.Path,
                    CustomHeaders = await this.GetRequestHeadersAsync(addKuiperAuthorizationHeader)
                };

                var bitsProvider = _transferProviderFactory.GetBitsProvider(transferProviderConfiguration, bitsConfig);
                using (this.SubscribeTo(bitsProvider.ConfigureObservable(new ConfiguredObservableOptions { ErrorAsWarning = _sourceTracker.HasConfigurationsToTry })))
                {
                    var fileResult = await bitsProvider.DownloadFileAsync(configuration, false);
                    return fileResult;
                }
            }

            // Reached only when the preference is neither Epic nor Bits.
            this.OnDebug($"The {nameof(configuration.ThrottlingProviderPreference)} {configuration.ThrottlingProviderPreference} is unknown.");

            return new DownloadFileResult(configuration.Id, DistributedActionStatus.Error, false);
        }

        /// <summary>
        /// Header map for the external request runner. It is empty unless the flag is set;
        /// otherwise it holds a single Authorization entry carrying the token from the internal
        /// runner.
        /// </summary>
        private async Task<Dictionary<string, string>> GetRequestHeaderDictionaryAsync(bool addKuiperAuthorizationHeader)
        {
            if (!addKuiperAuthorizationHeader)
            {
                return new Dictionary<string, string>();
            }

            var authenticationToken = await _internalWebRequestRunner.GetAuthenticationTokenAsync();

            return new Dictionary<string, string> { { "Authorization", authenticationToken } };
        }

        /// <summary>
        /// Same header as GetRequestHeaderDictionaryAsync, in the Name:value string form the Bits
        /// configuration takes. It is an empty array when the flag is off.
        /// </summary>
        private async Task<string[]> GetRequestHeadersAsync(bool addKuiperAuthorizationHeader)
        {
            if (!addKuiperAuthorizationHeader)
            {
                return Array.Empty<string>();
            }

            var authenticationToken = await _internalWebRequestRunner.GetAuthenticationTokenAsync();

            return new[] { $"Authorization:{authenticationToken}" };
        }

        /// <summary>
        /// Third-party variant of DownloadInternalAsync that downloads from fullUrlPath instead of
        /// the configuration's Path. A null or empty URL yields an Error result before any file is
        /// opened, and hasPreviouslyLoggedErrorOrWarning is forwarded to Bits.
        /// </summary>
        private async Task<DownloadFileResult> DownloadThirdPartyInternalAsync(
            IFileInfo destinationFile,
            ICdnDownloadSourceConfiguration configuration,
            string fullUrlPath,
            CancellationToken cancellationToken,
            bool addKuiperAuthorizationHeader,
            bool hasPreviouslyLoggedErrorOrWarning)
        {
            if (string.IsNullOrEmpty(fullUrlPath))
            {
                return new DownloadFileResult(configuration.Id, DistributedActionStatus.Error, false);
            }

            // check type of provider. If it is Epic use the ExternalWebRequestRunner
            var uri = new Uri(fullUrlPath);
            if (configuration.ThrottlingProviderPreference == ThrottlingProvider.Epic)
            {
                IKnowledgebaseLogger eventSatelliteLogger = EventLogger.EpicEventLogger("EpicSatellite");
                var streamingLogMessage = $"Streaming from {uri.Host} to destination file {destinationFile.FullName}.";
                eventSatelliteLogger.WriteMessage(streamingLogMessage);
                this.OnVerbose(streamingLogMessage);

                // The resume offset is read for each file, since each third-party file has its own
                // destination. A file deleted after an earlier failure restarts from 0.
                long startBytes = destinationFile.Exists ? destinationFile.Length : 0;

                using (Stream destinationStream = destinationFile.OpenAsync(FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None))
                {
                    ExternalDownloadRequest externalDownloadRequest = new ExternalDownloadRequest
                    {
                        StartBytes = startBytes,
                        DestinationStream = destinationStream,
                        CancellationToken = cancellationToken,
                        Url = new Uri(fullUrlPath),
                        SupportPartialDownload = true,
                        RequestHeaders = await this.GetRequestHeaderDictionaryAsync(addKuiperAuthorizationHeader)
                    };

                    using (this.SubscribeTo(_webRequestRunner))
                    {
                        WebResponseData<object> downloadResponse = await _webRequestRunner.ProcessDownloadRequestAsync(externalDownloadRequest);

                        if (downloadResponse.Success)
                        {
                            this.OnVerbose($"Successfully downloaded file from {externalDownloadRequest.Url}");
                            return new DownloadFileResult(configuration.Id, DistributedActionStatus.Success, true);
                        }

                        string errorMessage = $"Failed to download file to {destinationFile.Name}: {downloadResponse.FormatUnsuccessfulResponse()}";
                        this.OnVerbose(errorMessage);
                        return new DownloadFileResult(configuration.Id, DistributedActionStatus.Error, true);
                    }
                }
            }
            else if (configuration.ThrottlingProviderPreference == ThrottlingProvider.Bits)
            {
                var transferProviderConfiguration = new TransferProviderConfiguration(destinationFile, cancellationToken);

                var bitsConfig = new BitsTransferConfiguration
                {
                    Source = fullUrlPath,
                    CustomHeaders = await this.GetRequestHeadersAsync(addKuiperAuthorizationHeader)
                };

                var bitsProvider = _transferProviderFactory.GetBitsProvider(transferProviderConfiguration, bitsConfig);
                using (this.SubscribeTo(bitsProvider.ConfigureObservable(new ConfiguredObservableOptions { ErrorAsWarning = _sourceTracker.HasConfigurationsToTry })))
                {
                    this.OnDebug($"Downloading {fullUrlPath} using BITS");
                    var fileResult = await bitsProvider.DownloadFileAsync(configuration, hasPreviouslyLoggedErrorOrWarning);
                    return fileResult;
                }
            }

            this.OnDebug($"The {nameof(configuration.ThrottlingProviderPreference)} {configuration.ThrottlingProviderPreference} is unknown.");
            return new DownloadFileResult(configuration.Id, DistributedActionStatus.Error, false);
        }

        /// <summary>
        /// Source-less Error result, used whenever no configuration remains.
        /// </summary>
        private DownloadFileResult UnavailableSourcesError()
        {
            this.OnDebug($"Unable to download from any CDN sources.");

            return new DownloadFileResult(null, DistributedActionStatus.Error, false);
        }

        /// <summary>
        /// Logs per-file download errors through Knowledgebase. Its observable is configured on
        /// each iteration, so the same calls surface as warnings while fallback sources remain.
        /// </summary>
        private class CdnDownloadHelperErrorLogger : AutomationObservableBase
        {
            public void OnErrorStatus(string destinationPath, string thirdPartyFileUrl)
            {
                OnError(Knowledgebase.GetDownloadFileError($"Failed to download to {destinationPath} from source {thirdPartyFileUrl}.", this));
            }

            public void OnDestinationFileMissing(string destinationPath, string thirdPartyFileUrl)
            {
                OnError(Knowledgebase.GetDownloadFileError(
                    new InvalidOperationException($"File at path {destinationPath} failed to download from source {thirdPartyFileUrl}, though was expected to be present."), this));
            }
        }

        // important for comparing result Ids for successful, failed, and waiting files
        private class ThirdPartyFilesResultInformation
        {
            /// <summary>
            /// Set after any Error or Warning download result, or after a low-space stop, and
            /// forwarded to Bits downloads.
            /// </summary>
            public bool HasPreviouslyLoggedErrorOrWarning { get; set; }

            /// <summary>
            /// Once true, the pass stops downloading, the outer loops end, and GetResult returns
            /// the single error.
            /// </summary>
            public bool HasLowDiskSpace { get; set; }

            /// <summary>
            /// Returns one source-less Error result when space ran out or verification failed.
            /// Otherwise it returns successes, then failures, then waiting results, in that order.
            /// </summary>
            public List<DownloadFileResult> GetResult(bool verificationSucceeded)
            {
                List<DownloadFileResult> downloadFileResult = new List<DownloadFileResult>
                {
                    new DownloadFileResult { ShouldLogDownloadStatistics = false, Status = DistributedActionStatus.Error, PackageSourceId = null },
                };

                if (this.HasLowDiskSpace)
                {
                    return downloadFileResult;
                }

                if (verificationSucceeded)
                {
                    List<DownloadFileResult> combinedResults = new List<DownloadFileResult>(this.SuccessfulFilePathResults);
                    combinedResults.AddRange(this.FailedFilePathResults);
                    combinedResults.AddRange(this.WaitingFilePathResults);
                    return combinedResults;
                }

                return downloadFileResult;
            }

            // The key is the ThirdPartyFile ID
            public Dictionary<int, string> FailedFilesInfo { get; set; } = new Dictionary<int, string>();

            /// <summary>
            /// Original secondary entries of the downloaded files, used for the final hash check.
            /// </summary>
            public List<ThirdPartyFilePathActionInfo> SuccessfulFilePaths { get; set; } = new List<ThirdPartyFilePathActionInfo>();

            public List<DownloadFileResult> SuccessfulFilePathResults { get; set; } = new List<DownloadFileResult>();

            public List<DownloadFileResult> FailedFilePathResults { get; set; } = new List<DownloadFileResult>();

            public List<DownloadFileResult> WaitingFilePathResults { get; set; } = new List<DownloadFileResult>();

            /// <summary>
            /// Ids of files whose pre-download tasks are still running; every later configuration
            /// skips them.
            /// </summary>
            public List<int> WaitingFiles { get; set; } = new List<int>();
        }
    }
}
