/*
 * Downloads one file through an ECSM downloader into a destination file and checks it with a
 * stream hash verifier. The public constructor derives the destination file and the verifier from
 * the client context's download helper, using the data's file name, hash and hash algorithm. The
 * internal constructor takes them ready-made. ExecuteAsync gets a request that matches the data's
 * type from the request factory, obtains a downloader for it and relays the downloader's messages
 * during the download. It returns the downloader's status, and any exception is logged and yields
 * a result with no status.
 */
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.Downloads;
using Epic.Release.Distributed.WebRequests;
using Epic.Release.IO;
using Epic.Release.Security;
using System;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.ActionWorkers
{
    /// <summary>
    /// An <see cref="AsyncObservableOperationBase{TResult}" /> that downloads a single package file
    /// using ECSM, with Cache Builds if available and to local ECSM destination otherwise.
    /// </summary>
    public class DownloadFileOperation : AsyncObservableOperationBase<IDistributedOperationResult>
    {
        private readonly IDownloadFileData _downloadFileData;
        /// <summary>
        /// The job id may be null. It is passed unchanged into the download request.
        /// </summary>
        private readonly long? _jobId;
        private readonly IDownloadRequestFactory _downloadRequestFactory;
        private readonly IEcsmDownloaderFactory _ecsmDownloaderFactory;
        /// <summary>
        /// The destination is fixed at construction, so each instance always downloads to this one
        /// file.
        /// </summary>
        private readonly IFileInfo _destFile;
        /// <summary>
        /// Built for the data's expected hash and algorithm. The downloader uses it while writing
        /// the destination file.
        /// </summary>
        private readonly IStreamHashVerifier _streamHashVerifier;

        /// <summary>
        /// <see cref="DownloadFileOperation" /> constructor.
        /// </summary>
        /// <param name="downloadFileData">The download file data.</param>
        /// <param name="jobId">The invoking distributed action job.</param>
        public DownloadFileOperation(IDownloadFileData downloadFileData, long? jobId)
            : this(downloadFileData,
                   jobId,
                   new DownloadRequestFactory(),
                   ClientContextFactory.GetClientContext().DownloadHelper.GetDestinationProvider(new DestinationFileInfo(
                       downloadFileData.FileName,
                       downloadFileData.FileHash)).GetDestinationFile(),
                   new EcsmDownloaderFactory(),
                   ClientContextFactory.GetClientContext().DownloadHelper.GetStreamHashVerifier(downloadFileData.FileHash, downloadFileData.FileHashAlgorithm))
        {
        }

        internal DownloadFileOperation(IDownloadFileData downloadFileData, long? jobId, IDownloadRequestFactory downloadRequestFactory, IFileInfo destFile, IEcsmDownloaderFactory ecsmDownloaderFactory, IStreamHashVerifier streamHashVerifier)
        {
            _downloadFileData = downloadFileData ?? throw new ArgumentNullException(nameof(downloadFileData));
            // Unlike the other arguments, the job id is not checked for null.
            _jobId = jobId;
            _downloadRequestFactory = downloadRequestFactory ?? throw new ArgumentNullException(nameof(downloadRequestFactory));
            _destFile = destFile ?? throw new ArgumentNullException(nameof(destFile));
            _ecsmDownloaderFactory = ecsmDownloaderFactory ?? throw new ArgumentNullException(nameof(ecsmDownloaderFactory));
            _streamHashVerifier = streamHashVerifier ?? throw new ArgumentNullException(nameof(streamHashVerifier));
        }

        /// <summary>
        /// Executes this instance; DownloadHelper can be shared between multiple calls.
        /// </summary>
        /// <returns> an asynchronous <see cref="Task{IDistributedOperationResult}"/> </returns>
        public override async Task<IDistributedOperationResult> ExecuteAsync()
        {
            try
            {
                // This stays null unless DownloadAsync returns.
                DistributedActionStatus? actionStatus = default;
                // A default token is passed, so the request cannot be cancelled through this
                // operation.
                IDownloadRequest request = _downloadRequestFactory.GetDownloadRequest(_downloadFileData, _jobId, default);
                IDownloader downloader = _ecsmDownloaderFactory.GetEcsmDownloader(request);

                // The downloader's messages are relayed only while the download runs.
                using (SubscribeTo(downloader))
                {
                    var result = await downloader.DownloadAsync(_destFile, _streamHashVerifier);
                    actionStatus = result.ActionStatus;
                    // The status is tested as flags. Any value without the Success flag is logged
                    // at verbose level but still returned unchanged, not raised as an error.
                    if (!result.ActionStatus.HasFlag(DistributedActionStatus.Success) /*fail*/)
                    {
                        OnVerbose($"File download did not complete successfully. Status returned: {actionStatus}");
                    }
                }

                return new DistributedOperationResult
                {
                    Status = actionStatus
                };
            }
            catch (Exception e)
            {
                // Exceptions from any step land here, including the NotImplementedException that
                // DownloadRequestFactory throws for unsupported data types.
                OnError(Knowledgebase.GetDownloadFileError(e, this));
                OnDebug(e);
                // The status is left at its default, so a failure shows up to callers as a missing
                // status.
                return new DistributedOperationResult();
            }
        }
    }
}
