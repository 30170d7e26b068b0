/*
 * Downloads one PowerShell script described by an ExecutePowerShellScriptDataWithParameters model
 * into a destination file and reports the download status as an IDistributedOperationResult. The
 * public constructor resolves the destination file and hash verifier from the client context and
 * default factories, while the internal one takes each of them as an argument. ExecuteAsync builds
 * a download request from the model's module id, the optional job id and the destination path,
 * hands it to a downloader, and relays the downloader's messages while it runs. Any exception is
 * reported as an error and produces a result whose Status is not set.
 */
using System;
using System.Threading.Tasks;
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.Downloads;
using Epic.Release.Distributed.WebRequests;
using Epic.Release.IO;
using Epic.Release.Security;

namespace Epic.Release.Distributed.ActionWorkers
{
    /// <summary>
    /// Operation for downloading a PowerShell script used during the planning phase
    /// </summary>
    public class DownloadPowerShellScript : AsyncObservableOperationBase<IDistributedOperationResult>
    {
        private readonly ExecutePowerShellScriptDataWithParameters _model;
        /// <summary>
        /// Optional and passed to the download request unchanged, so a null job id is accepted.
        /// </summary>
        private readonly long? _jobId;
        private readonly IDownloadScriptFactory _downloadScriptFactory;
        private readonly IEcsmDownloaderFactory _ecsmDownloaderFactory;
        private readonly IFileInfo _destFile;
        private readonly IStreamHashVerifier _streamHashVerifier;

        /// <summary>
        /// Creates a <see cref="DownloadPowerShellScript"/>
        /// </summary>
        /// <param name="model"></param>
        /// <param name="jobId"></param>
        public DownloadPowerShellScript(ExecutePowerShellScriptDataWithParameters model, long? jobId) : this(model,
            jobId,
            ClientContextFactory.GetClientContext().DownloadHelper.GetDestinationProvider(new DestinationFileInfo(model.FileName, model.FileHash)).GetDestinationFile(),
            new DownloadScriptFactory(),
            new EcsmDownloaderFactory(),
            ClientContextFactory.GetClientContext().DownloadHelper.GetStreamHashVerifier(model.FileHash,
                model.FileHashAlgorithm)
            )
        { }

        /// <summary>
        /// Every argument except jobId is required; a null one throws ArgumentNullException before
        /// any work is done.
        /// </summary>
        internal DownloadPowerShellScript(ExecutePowerShellScriptDataWithParameters model, long? jobId, IFileInfo destFile, IDownloadScriptFactory downloadScriptFactory, IEcsmDownloaderFactory ecsmDownloaderFactory, IStreamHashVerifier streamHashVerifier)
        {
            _model = model ?? throw new ArgumentNullException(nameof(model));
            _jobId = jobId;
            _destFile = destFile ?? throw new ArgumentNullException(nameof(destFile));
            _downloadScriptFactory = downloadScriptFactory ?? throw new ArgumentNullException(nameof(downloadScriptFactory));
            _ecsmDownloaderFactory = ecsmDownloaderFactory ?? throw new ArgumentNullException(nameof(ecsmDownloaderFactory));
            _streamHashVerifier = streamHashVerifier ?? throw new ArgumentNullException(nameof(streamHashVerifier));
        }

        /// <summary>
        /// Tries to downloads the PowerShell script for the planning phase
        /// </summary>
        /// <returns>A <see cref="IDistributedOperationResult"/> that represents whether the PowerShell script was
        /// downloaded properly</returns>
        public override async Task<IDistributedOperationResult> ExecuteAsync()
        {
            try
            {
                DistributedActionStatus? downloadStatus = null;
                var downloadRequest = _downloadScriptFactory.GetDownloadScript(_model.ModuleId,
                    _jobId,
                    _destFile.FullName,
                    _model.FileName);

                // The downloader is obtained through a factory so it can be replaced; it receives
                // the request built just above.
                var ecsmDownloader = _ecsmDownloaderFactory.GetEcsmDownloader(downloadRequest);

                // The subscription forwards the downloader's messages to this operation's
                // observers only while the download runs, and is disposed afterwards.
                using (SubscribeTo(ecsmDownloader))
                {
                    // The download writes to _destFile and checks the content with the verifier
                    // built from the model's FileHash and FileHashAlgorithm.
                    var downloadResult = await ecsmDownloader.DownloadAsync(_destFile, _streamHashVerifier).ConfigureAwait(false);

                    downloadStatus = downloadResult.ActionStatus;
                    // A status without the Success flag is not thrown; it is only logged and still
                    // returned, so the caller decides how to treat it.
                    if (!downloadResult.ActionStatus.HasFlag(DistributedActionStatus.Success))
                    {
                        OnVerbose($"File download did not complete successfully. Status returned: {downloadStatus}");
                    }
                }

                return new DistributedOperationResult { Status = downloadStatus };
            }
            catch (Exception ex)
            {
                // The result is built without a Status, which
                // ExecutePowerShellScript.DidDownloadFail counts as a failed download.
                OnError(Knowledgebase.GetDownloadFileError(ex, this));
                return new DistributedOperationResult();
            }
        }
    }
}
