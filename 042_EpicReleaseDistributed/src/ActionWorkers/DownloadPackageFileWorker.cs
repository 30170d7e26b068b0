/*
 * Downloads a package file and its secondary (third-party) files for a distributed release job.
 * Condition evaluators and on-disk hash checks first decide whether each part can be skipped or
 * delayed. RunInternalAsync drives the flow: it clears or scans the third-party folder, validates
 * an existing primary file against its hash, and asks the package file downloader for an ordered
 * list of downloaders. It then tries those downloaders in turn, first for the primary file and
 * then for the missing third-party files, and merges the two results into one status. Each normal
 * return passes through a disk-space threshold check, and unless the token is cancelled the
 * finally block asks the downloader to cancel download tokens for this package and job.
 */
using Epic.Release.Administration;
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionData.Conditions;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.Downloads;
using Epic.Release.Distributed.Downloads.Models;
using Epic.Release.Distributed.WebRequests;
using Epic.Release.IO;
using Epic.Release.Security;
using Epic.Release.Text;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Authentication;
using System.Threading;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.ActionWorkers
{
    /// <summary>
    /// Worker for a releaser client download action.
    /// </summary>
    public class DownloadPackageFileWorker : DistributedActionWorkerBase<DownloadPackageFileData>
    {
        private readonly IClientContext _clientContext;
        private readonly IPackageFileDownloader _packageFileDownloader;
        private readonly IThirdPartyFileScanner _thirdPartyFileScanner;
        private readonly IFileSystemOperations _fileSystemOperations;
        /// <summary>
        /// Decides whether a destination file already on disk matches its expected hash. The public
        /// constructor supplies Validate, and the internal constructor lets any other function be
        /// passed in.
        /// </summary>
        private readonly Func<IFileInfo, IStreamHashVerifier, bool> _validator;

        /// <summary>
        /// Create a download worker for the specified job and context.
        /// </summary>
        public DownloadPackageFileWorker(DistributedActionJob job, IDistributedActionWorkerContext distributedActionWorkerContext)
            : this(
                  job,
                  distributedActionWorkerContext,
                  ClientContextFactory.GetClientContext(),
                  new SystemFileSystemOperations(),
                  new PackageFileDownloader(),
                  new ThirdPartyFileScanner(),
                  Validate)
        {
        }

        /// <summary>
        /// Each injected dependency is required and a null one raises ArgumentNullException; the
        /// job and worker context are passed straight to the base class.
        /// </summary>
        internal DownloadPackageFileWorker(
            DistributedActionJob job,
            IDistributedActionWorkerContext distributedActionWorkerContext,
            IClientContext context,
            IFileSystemOperations fileSystemOperations,
            IPackageFileDownloader packageFileDownloader,
            IThirdPartyFileScanner fileScanner,
            Func<IFileInfo, IStreamHashVerifier, bool> validator)
            : base(job, distributedActionWorkerContext)
        {
            _fileSystemOperations = fileSystemOperations ?? throw new ArgumentNullException(nameof(fileSystemOperations));
            _clientContext = context ?? throw new ArgumentNullException(nameof(context));
            _packageFileDownloader = packageFileDownloader ?? throw new ArgumentNullException(nameof(packageFileDownloader));
            _validator = validator ?? throw new ArgumentNullException(nameof(validator));
            _thirdPartyFileScanner = fileScanner ?? throw new ArgumentNullException(nameof(fileScanner));
        }

        /// <summary>
        /// Opens the file with OpenOrCreate, read/write access and FileShare.None, so no other
        /// handle can use it during hashing. It returns the verifier's result, and the using block
        /// disposes the stream before the method returns.
        /// </summary>
        private static bool Validate(IFileInfo destinationFile, IStreamHashVerifier verifier)
        {
            using (var stream = destinationFile.OpenAsync(FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None))
            {
                return verifier.VerifyHash(stream);
            }
        }

        /// <inheritdoc />
        protected override async Task<DistributedResult> RunInternalAsync(CancellationToken token)
        {
            // A null list and an empty list both count as having no secondary packages.
            bool hasSecondaryPackages = Data.SecondaryPackages != null && Data.SecondaryPackages.Any();

            if (!hasSecondaryPackages)
            {
                // The using scope limits the subscription to the directory operations to this
                // single clear call.
                using (SubscribeTo(_fileSystemOperations.Directory))
                {
                    // This operation will clear out any leftover files in the third-party files folder in case files were deleted from the web server
                    _fileSystemOperations.Directory.ClearDirectory(_clientContext.DownloadHelper.GetThirdPartyDirectory().FullName);
                }
            }

            // The destination location is derived from the file name and expected hash through the
            // download helper's destination provider.
            IDestinationFileInfo destinationFileInfo = new DestinationFileInfo(Data.FileName, Data.FileHash);
            IFileInfo destinationFile = _clientContext.DownloadHelper.GetDestinationProvider(destinationFileInfo).GetDestinationFile();

            // Currently we just compare the file hashes for the files on disk to know if the file has been downloaded.
            // Right now that results in calculating the hash twice (the downloader calculates it an extra time)
            IDiskSpaceOperations diskSpaceOperations = _clientContext.DownloadHelper.GetDiskSpaceOperations(destinationFile.Directory.Root.Name);
            // Both conditions are evaluated up front, before any hash check or download; missing
            // condition data makes each one false.
            bool shouldSkipPrimaryDownload = ShouldSkipPrimaryDownload();
            bool shouldDelayPrimaryDownload = ShouldDelayPrimaryDownload();
            // These two values record what the most recent download phase reported, so the finally
            // block can pass them in the cancel request. They stay null and false when nothing was
            // downloaded.
            int? packageSourceId = default;
            bool logStatistics = false;
            try
            {
                // A delay takes precedence over a skip and reports AwaitingAction instead of
                // downloading.
                if (shouldDelayPrimaryDownload)
                {
                    OnVerbose("Download will be delayed");
                    return GetOverallResultWithDiskSpaceCheck(
                        diskSpaceOperations,
                        DistributedActionStatus.AwaitingAction,
                        MessageObserver.GetMessages());
                }

                // A condition-based skip with no secondary packages returns without looking at the
                // file on disk at all.
                if (shouldSkipPrimaryDownload && !hasSecondaryPackages)
                {
                    OnVerbose("Download will be skipped");
                    return GetOverallResultWithDiskSpaceCheck(diskSpaceOperations);
                }

                // When no condition forced a skip, an existing file whose hash matches turns into
                // a skip. For example, if the hash matches and there are no secondaries, the
                // method returns at the next check. With secondaries it continues to the
                // third-party phase with the primary download skipped.
                if (!shouldSkipPrimaryDownload)
                {
                    IStreamHashVerifier verifier = _clientContext.DownloadHelper.GetStreamHashVerifier(Data.FileHash, Data.FileHashAlgorithm);

                    if (destinationFile.Exists)
                    {
                        shouldSkipPrimaryDownload = _validator(destinationFile, verifier);
                        if (shouldSkipPrimaryDownload && !hasSecondaryPackages)
                        {
                            OnVerbose("Download is already complete and in the downloads folder. Package file validated successfully");
                            return GetOverallResultWithDiskSpaceCheck(diskSpaceOperations);
                        }
                    }
                }

                // The scan replaces hasSecondaryPackages: it is true only if at least one
                // secondary file still needs downloading, so a third-party set that is fully
                // present disables the secondary phase.
                ThirdPartyVerifyResults verifyResults = VerifyThirdPartyFiles();
                List<ThirdPartyFilePathActionInfo> thirdPartyFilesToVerify = verifyResults.ThirdPartyFilesToVerify as List<ThirdPartyFilePathActionInfo>;
                hasSecondaryPackages = verifyResults.HasSecondaryPackage;
                long thirdPartyFileSizeSum = verifyResults.ThirdPartyFileSizeSum;

                // Returns early only when the primary file is skipped and no third-party file is
                // missing.
                if (!thirdPartyFilesToVerify.Any() && shouldSkipPrimaryDownload)
                {
                    OnVerbose("Download of all primary and third-party files already complete, files are in the downloads folder.");
                    return GetOverallResultWithDiskSpaceCheck(diskSpaceOperations);
                }

                if (shouldSkipPrimaryDownload)
                {
                    OnVerbose("Download of primary package is complete and in the downloads folder - third-party files still need to be downloaded.");
                }

                using (SubscribeTo(_packageFileDownloader))
                {
                    // The DownloadManager returns the downloaders in priority order
                    List<IDownloader> thirdPartyDownloaders = new List<IDownloader>();
                    List<IDownloader> epicPackageFileDownloaders = new List<IDownloader>();
                    IReadOnlyList<IDownloader> downloaders = await _packageFileDownloader.GetDownloaders(Data.PackageFileId, thirdPartyFilesToVerify, Job.Id, token);

                    // Every downloader goes into the primary list, and only those that support
                    // third-party downloads also go into the third-party list. Both lists keep the
                    // order returned by GetDownloaders.
                    foreach (IDownloader downloaderItem in downloaders)
                    {
                        if (downloaderItem.SupportThirdPartyFileDownloads)
                        {
                            thirdPartyDownloaders.Add(downloaderItem);
                        }

                        epicPackageFileDownloaders.Add(downloaderItem);
                    }

                    DistributedPackageDownloadResult epicPackageDownloadResult = null;
                    DistributedPackageDownloadResult thirdPartyResult = null;
                    bool epicSuccess = false;

                    // This exception is not a DiskSpaceException, so the generic catch below wraps
                    // it in another DownloadException that names the destination file.
                    if (!downloaders.Any())
                    {
                        throw new DownloadException("Expected to receive at least one downloader, but received none.");
                    }

                    if (!shouldSkipPrimaryDownload)
                    {
                        // The primary check reserves room for the package plus the remaining
                        // third-party files. For example, a 500 MB package with 200 MB of missing
                        // third-party files needs 700 MB plus the buffer.
                        CheckAvailableDiskSpace("installer", Data.FileSize + thirdPartyFileSizeSum, diskSpaceOperations);
                        epicPackageDownloadResult = await ProcessEpicPackageDownloadersAsync(destinationFile, epicPackageFileDownloaders, token);
                        packageSourceId = epicPackageDownloadResult.PackageSourceId;
                        logStatistics = epicPackageDownloadResult.ShouldLogDownloadStatistics;

                        // The status is tested with HasFlag, so it is treated as a set of flags
                        // rather than a single value.
                        if (epicPackageDownloadResult.ActionStatus.HasFlag(DistributedActionStatus.Success))
                        {
                            epicSuccess = true;
                        }
                    }

                    // When the primary download succeeded and no third-party file is missing, the
                    // result is returned without aggregation.
                    if (!hasSecondaryPackages && epicSuccess)
                    {
                        return GetOverallResultWithDiskSpaceCheck(diskSpaceOperations);
                    }

                    // The secondary phase runs even when the primary download failed or was
                    // skipped. Its source id and statistics flag overwrite the primary values.
                    if (hasSecondaryPackages)
                    {
                        CheckAvailableDiskSpace("third-party files", thirdPartyFileSizeSum, diskSpaceOperations);
                        thirdPartyResult = await ProcessThirdPartyDownloaderAsync(thirdPartyDownloaders, token);
                        packageSourceId = thirdPartyResult.PackageSourceId;
                        logStatistics = thirdPartyResult.ShouldLogDownloadStatistics;

                        // Returns early only when both phases succeeded. If the primary was
                        // skipped, epicSuccess stays false and control falls through to
                        // aggregation: with a null primary result and a Success third-party
                        // result, AggregateResults returns the third-party Success.
                        if (thirdPartyResult.ActionStatus.HasFlag(DistributedActionStatus.Success) && epicSuccess)
                        {
                            return GetOverallResultWithDiskSpaceCheck(diskSpaceOperations);
                        }
                    }

                    DistributedPackageDownloadResult aggregateResult = AggregateResults(epicPackageDownloadResult, thirdPartyResult);

                    // ServerBusy adds a knowledge-base warning, and other statuses that are
                    // neither Success nor Warning only produce a verbose line. In both cases the
                    // aggregate status is returned unchanged.
                    if (aggregateResult.ActionStatus.HasFlag(DistributedActionStatus.ServerBusy))
                    {
                        OnWarning(Knowledgebase.GetMaxDownloadError(this));
                    }
                    else if (!aggregateResult.ActionStatus.HasFlag(DistributedActionStatus.Success) && aggregateResult.ActionStatus != DistributedActionStatus.Warning)
                    {
                        OnVerbose($"File download did not complete successfully. Status returned: {aggregateResult.ActionStatus}.");
                    }

                    return GetOverallResultWithDiskSpaceCheck(
                        diskSpaceOperations,
                        aggregateResult.ActionStatus,
                        MessageObserver.GetMessages());
                }
            }
            catch (DiskSpaceException)
            {
                // Disk-space failures propagate unwrapped, while every other exception is wrapped
                // in a DownloadException that carries the destination path.
                throw;
            }
            catch (Exception ex)
            {
                throw new DownloadException($"An error occurred while downloading \"{destinationFile.FullName}\".", ex);
            }
            finally
            {
                // The finally block runs after early returns and exceptions alike, but cleanup is
                // skipped once cancellation has been requested. The cancel call uses the same
                // token.
                if (!token.IsCancellationRequested)
                {
                    // Always cleanup any state/tokens from the downloaders if there was an error and and we stop the download
                    CancelDownloadTokensInput cancelRequest = new CancelDownloadTokensInput
                    {
                        PackageFileId = Data.PackageFileId,
                        JobId = Job.Id,
                        ShouldLogDownloadStatistics = logStatistics,
                        PackageSourceId = packageSourceId
                    };

                    await _packageFileDownloader.CancelDownload(cancelRequest, token);
                }
            }
        }

        /// <summary>
        /// Returns an empty list, false and a size of zero when there are no secondary packages.
        /// Otherwise it creates the third-party folder, asks the scanner which files still need
        /// downloading, sums their sizes and logs which files are skipped.
        /// </summary>
        private ThirdPartyVerifyResults VerifyThirdPartyFiles()
        {
            List<ThirdPartyFilePathActionInfo> thirdPartyFilesToVerify = new List<ThirdPartyFilePathActionInfo>();
            bool hasSecondaryPackages = false;
            long thirdPartyFileSizeSum = 0;
            if (Data.SecondaryPackages?.Any() == true)
            {
                using (SubscribeTo(_thirdPartyFileScanner))
                {
                    IDirectoryInfo thirdPartyDir = _clientContext.DownloadHelper.GetThirdPartyDirectory();
                    thirdPartyDir.Create();

                    // Not doing async here since we need this check before asn download gets kicked off, also nothing else to await
                    thirdPartyFilesToVerify = _thirdPartyFileScanner.VerifyThirdPartyFileHashes(
                        Data.SecondaryPackages,
                        thirdPartyDir,
                        true,
                        true) as List<ThirdPartyFilePathActionInfo>;
                    // Secondary work is needed only if the scan returned at least one file.
                    hasSecondaryPackages = thirdPartyFilesToVerify?.Any() == true;

                    if (!hasSecondaryPackages)
                    {
                        OnVerbose("All third-party files expected are already present on machine, skipping additional download actions");
                    }
                    else
                    {
                        int thirdPartyFileDownloadsCount = thirdPartyFilesToVerify?.Count ?? 0;
                        int totalNumberOfFiles = Data.SecondaryPackages?.Count ?? 0;

                        // For example, with 8 secondary packages and 3 still to download, the
                        // message reads "5 files are present on the machine, 3 need to complete
                        // their downloads."
                        int numAlreadyDownloaded = totalNumberOfFiles - thirdPartyFileDownloadsCount;
                        OnVerbose($"{numAlreadyDownloaded} {StringFormatter.ChoosePlurality(numAlreadyDownloaded, "file is", "files are")} present on the machine, {thirdPartyFileDownloadsCount} {StringFormatter.ChoosePlurality(thirdPartyFileDownloadsCount, "needs to complete its download", "need to complete their downloads")}.");

                        List<ThirdPartyFilePathActionInfo> downloadSkippedThirdPartyFiles = new List<ThirdPartyFilePathActionInfo>();
                        // Files found in the scan result add their FileSize to the sum, and the
                        // rest are collected as skipped. Contains relies on the item type's
                        // equality.
                        foreach (ThirdPartyFilePathActionInfo item in Data.SecondaryPackages)
                        {
                            if (thirdPartyFilesToVerify?.Contains(item) == false)
                            {
                                downloadSkippedThirdPartyFiles.Add(item);
                            }
                            else
                            {
                                thirdPartyFileSizeSum += item.FileSize;
                            }
                        }

                        int totalSkippedFiles = downloadSkippedThirdPartyFiles?.Count ?? 0;
                        if (totalSkippedFiles > 0)
                        {
                            List<string> verboseDisplayNames = new List<string>();
                            // At most five skipped paths are named. With 7 skipped files, the
                            // plural wording follows the count of 7, but only the first five paths
                            // are listed.
                            const int maxDebugDisplayNames = 5;
                            int i = 0;
                            foreach (string name in downloadSkippedThirdPartyFiles.Select((ThirdPartyFilePathActionInfo s) => s.FilePath))
                            {
                                verboseDisplayNames.Add(name);
                                i++;
                                if (i >= maxDebugDisplayNames)
                                {
                                    break;
                                }
                            }

                            OnDebug($"Third-party file {StringFormatter.ChoosePlurality(totalSkippedFiles, "download", "downloads")} being skipped {StringFormatter.ChoosePlurality(totalSkippedFiles, "is", "include")} {string.Join(", ", verboseDisplayNames)}.");
                        }
                    }
                }
            }

            return new ThirdPartyVerifyResults(thirdPartyFilesToVerify, hasSecondaryPackages, thirdPartyFileSizeSum);
        }

        /// <summary>
        /// Evaluates ConditionData while subscribed to the evaluator's messages; true means the
        /// primary download is skipped.
        /// </summary>
        private bool ShouldSkipPrimaryDownload()
        {
            bool result = false;
            if (Data.ConditionData != null)
            {
                IConditionEvaluator conditionEvaluator = new ConditionEvaluator(Data.ConditionData);
                using (SubscribeTo(conditionEvaluator))
                {
                    result = conditionEvaluator.Execute();
                }
            }

            return result;
        }

        /// <summary>
        /// Same pattern as ShouldSkipPrimaryDownload, but for DelayConditionData; a true result
        /// makes RunInternalAsync return AwaitingAction.
        /// </summary>
        private bool ShouldDelayPrimaryDownload()
        {
            bool result = false;
            if (Data.DelayConditionData != null)
            {
                IConditionEvaluator conditionEvaluator = new ConditionEvaluator(Data.DelayConditionData);
                using (SubscribeTo(conditionEvaluator))
                {
                    result = conditionEvaluator.Execute();
                }
            }

            return result;
        }

        /// <summary>
        /// Tries the downloaders in order, building a fresh hash verifier for each attempt. It
        /// stops at the first result that has the Success flag or a waiting status; otherwise it
        /// returns the last result, or Error if the list is empty.
        /// </summary>
        private async Task<DistributedPackageDownloadResult> ProcessEpicPackageDownloadersAsync(IFileInfo destinationFile, IReadOnlyList<IDownloader> epicPackageFileDownloaders, CancellationToken token)
        {
            DistributedPackageDownloadResult primaryPackageDownloadResult = new DistributedPackageDownloadResult { ActionStatus = DistributedActionStatus.Error };

            for (int i = 0; i < epicPackageFileDownloaders.Count; i++)
            {
                var epicDownloader = epicPackageFileDownloaders[i];

                // Errors from every downloader except the last are reported as warnings, because a
                // later downloader may still succeed; only the final attempt can report an error.
                using (SubscribeTo(epicDownloader.ConfigureObservable(
                    new ConfiguredObservableOptions
                    {
                        ErrorAsWarning = i < epicPackageFileDownloaders.Count - 1
                    })))
                {
                    var result = await epicDownloader.DownloadAsync(destinationFile, _clientContext.DownloadHelper.GetStreamHashVerifier(Data.FileHash, Data.FileHashAlgorithm), token);

                    primaryPackageDownloadResult = result;

                    if (primaryPackageDownloadResult.ActionStatus.HasFlag(DistributedActionStatus.Success) || primaryPackageDownloadResult.ActionStatus.IsWaitingStatus())
                    {
                        return primaryPackageDownloadResult;
                    }
                }
            }

            return primaryPackageDownloadResult;
        }

        /// <summary>
        /// Uses the same fallback pattern as the primary phase, calling DownloadMultipleAsync with
        /// a verifier built from the primary file's hash and the job id. A knowledge-base error is
        /// reported when no downloader supports third-party files.
        /// </summary>
        private async Task<DistributedPackageDownloadResult> ProcessThirdPartyDownloaderAsync(IReadOnlyList<IDownloader> thirdPartyDownloaders, CancellationToken token)
        {
            DistributedPackageDownloadResult thirdPartyDownloadResult = new DistributedPackageDownloadResult { ActionStatus = DistributedActionStatus.Error };
            if (thirdPartyDownloaders is null || !thirdPartyDownloaders.Any())
            {
                OnError(Knowledgebase.ThirdPartySourcesNotAvailableError(this));
            }

            for (int i = 0; i < thirdPartyDownloaders.Count; i++)
            {
                var thirdPartyDownloader = thirdPartyDownloaders[i];

                using (SubscribeTo(thirdPartyDownloader.ConfigureObservable(
                    new ConfiguredObservableOptions
                    {
                        ErrorAsWarning = i < thirdPartyDownloaders.Count - 1
                    })))
                {
                    // The third-party folder is created again before each attempt.
                    IDirectoryInfo thirdPartyDir = _clientContext.DownloadHelper.GetThirdPartyDirectory();
                    thirdPartyDir.Create();
                    var result = await thirdPartyDownloader.DownloadMultipleAsync(_clientContext.DownloadHelper.GetStreamHashVerifier(Data.FileHash, Data.FileHashAlgorithm), Job.Id, token);
                    thirdPartyDownloadResult = result;

                    if (thirdPartyDownloadResult.ActionStatus.HasFlag(DistributedActionStatus.Success) || thirdPartyDownloadResult.ActionStatus.IsWaitingStatus())
                    {
                        return thirdPartyDownloadResult;
                    }
                }
            }

            return thirdPartyDownloadResult;
        }

        /// <summary>
        /// Precedence runs as follows: a lone non-null result wins, and two nulls give Success
        /// without statistics. Next, an Error or waiting primary result wins, then an Error or
        /// waiting third-party result, then a primary Warning, then a third-party Warning, and
        /// otherwise the primary result. For example, a primary Success with a third-party Warning
        /// yields the Warning.
        /// </summary>
        private DistributedPackageDownloadResult AggregateResults(DistributedPackageDownloadResult result, DistributedPackageDownloadResult thirdPartyResults)
        {
            if (thirdPartyResults == null && result != null)
            {
                return result;
            }
            else if (result == null && thirdPartyResults != null)
            {
                return thirdPartyResults;
            }
            else if (result == null && thirdPartyResults == null)
            {
                return new DistributedPackageDownloadResult
                {
                    ActionStatus = DistributedActionStatus.Success,
                    ShouldLogDownloadStatistics = false
                };
            }

            // Error is matched with equality here, not HasFlag, so only the exact Error status
            // takes this branch.
            if (result.ActionStatus == DistributedActionStatus.Error || result.ActionStatus.IsWaitingStatus())
            {
                return result;
            }

            if (thirdPartyResults.ActionStatus == DistributedActionStatus.Error || thirdPartyResults.ActionStatus.IsWaitingStatus())
            {
                return thirdPartyResults;
            }

            if (result.ActionStatus == DistributedActionStatus.Warning)
            {
                return result;
            }
            else if (thirdPartyResults.ActionStatus == DistributedActionStatus.Warning)
            {
                return thirdPartyResults;
            }

            return result;
        }

        /// <summary>
        /// Throws DiskSpaceException when free space cannot hold fileSize plus the buffer. The
        /// message gives the needed size (with buffer) and the free space, each converted to MB or
        /// GB and shown with two decimals.
        /// </summary>
        private void CheckAvailableDiskSpace(string fileSource, long fileSize, IDiskSpaceOperations diskSpaceOperations)
        {
            if (!diskSpaceOperations.HasEnoughSpaceWithBuffer(fileSize))
            {
                float fileSizeInMbOrGb = diskSpaceOperations.ConvertBytesToMegabytesOrGigabytes(diskSpaceOperations.AddBuffer(fileSize), out string fileUnit);
                float freeSpaceInMbOrGb = diskSpaceOperations.ConvertBytesToMegabytesOrGigabytes(diskSpaceOperations.GetTotalFreeSpace(), out string freeSpaceUnit);
                string errorMessage = $"There is not enough disk space to download the {fileSource}. Need {fileSizeInMbOrGb:0.00} {fileUnit}, but only have {freeSpaceInMbOrGb:0.00} {freeSpaceUnit} available.";
                throw new DiskSpaceException(errorMessage);
            }
        }

        /// <summary>
        /// This overload only logs the threshold warning; the result of the check does not change
        /// the base GetOverallResult.
        /// </summary>
        private DistributedResult GetOverallResultWithDiskSpaceCheck(IDiskSpaceOperations diskSpaceOperations)
        {
            HasSufficientDiskSpace(diskSpaceOperations);
            return GetOverallResult();
        }

        /// <summary>
        /// Downgrades Success to Warning when free space is below the threshold, so a completed
        /// download on a nearly full disk reports Warning. Other statuses, such as Error or
        /// AwaitingAction, pass through unchanged.
        /// </summary>
        private DistributedResult GetOverallResultWithDiskSpaceCheck(IDiskSpaceOperations diskSpaceOperations, DistributedActionStatus status, IEnumerable<ObservedMessage> messages)
        {
            bool insufficientDiskSpace = HasSufficientDiskSpace(diskSpaceOperations);
            if (status == DistributedActionStatus.Success && insufficientDiskSpace)
            {
                status = DistributedActionStatus.Warning;
            }

            return new DistributedResult(Job.Id, status, messages);
        }

        /// <summary>
        /// Checks for zero extra bytes without a buffer against
        /// RemainingDiskSpaceInGbWarningThreshold. It warns and returns true when the remaining
        /// space falls below that threshold, and callers treat true as insufficient space.
        /// </summary>
        private bool HasSufficientDiskSpace(IDiskSpaceOperations diskSpaceOperations)
        {
            OnDebug($"Checking if there is less than the configured remaining disk space warning threshold of {Data.RemainingDiskSpaceInGbWarningThreshold} GB.");
            if (!diskSpaceOperations.HasEnoughSpaceNoBuffer(0, Data.RemainingDiskSpaceInGbWarningThreshold))
            {
                OnWarning($"Available disk space is less than the configured disk space warning threshold of {Data.RemainingDiskSpaceInGbWarningThreshold} GB.");
                return true;
            }

            return false;
        }
    }
}
