using Epic.Release.Deployment;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.Downloads;
using Epic.Release.Distributed.WebRequests;
using Epic.Release.IO;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.ActionWorkers
{
    /// <summary>
    /// Worker for performing Ecsm Download actions
    /// </summary>
    public abstract class EcsmDownloadWorkerBase<T> : DistributedActionWorkerBase<T>
        where T : DownloadFileData
    {
        private readonly IClientContext _clientContext;

        /// <summary>
        /// Creates an instance of <see cref="IDownloadRequest"/>
        /// </summary>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Download request for the file attempted to be downloaded</returns>
        protected abstract IDownloadRequest GetDownloadRequest(CancellationToken cancellationToken);

        /// <summary>
        /// Constructor for the <see cref="EcsmDownloadWorkerBase{T}"/> class
        /// </summary>
        /// <param name="job">The job containing the worker</param>
        /// <param name="distributedActionWorkerContext">The distributed action worker context</param>
        public EcsmDownloadWorkerBase(DistributedActionJob job, IDistributedActionWorkerContext distributedActionWorkerContext) : this(job, distributedActionWorkerContext, ClientContextFactory.GetClientContext())
        { }

        /// <summary>
        /// Internal constructor so a client context can be supplied directly; a null context throws
        /// rather than falling back to the factory.
        /// </summary>
        internal EcsmDownloadWorkerBase(DistributedActionJob job, IDistributedActionWorkerContext distributedActionWorkerContext, IClientContext context) : base(job, distributedActionWorkerContext)
        {
            _clientContext = context ?? throw new ArgumentNullException(nameof(context));
        }

        /// <summary>
        /// The main process for downloading a file from an ECSM model
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for ending the process of a job when an external
        /// signal is received</param>
        /// <returns>Distributed result</returns>
        protected override async Task<DistributedResult> RunInternalAsync(CancellationToken cancellationToken)
        {
            // The destination is resolved from file name and hash before the try so the catch can
            // name the path; a failure here is not wrapped in DownloadException.
            IDestinationFileInfo destinationFileInfo = new DestinationFileInfo(Data.FileName, Data.FileHash);
            IFileInfo destFile = _clientContext.DownloadHelper.GetDestinationProvider(destinationFileInfo).GetDestinationFile();

            try
            {
                // The request is built inside the try so failures from the derived class are
                // wrapped with the destination path.
                IDownloader ecsmDownloader = new EcsmDownloader(GetDownloadRequest(cancellationToken));

                // Downloader messages are forwarded only until the using block ends.
                using (SubscribeTo(ecsmDownloader))
                {
                    var downloadResult = await ecsmDownloader.DownloadAsync(destFile,
                        _clientContext.DownloadHelper.GetStreamHashVerifier(Data.FileHash, Data.FileHashAlgorithm),
                        cancellationToken).ConfigureAwait(false);

                    var actionResult = downloadResult.ActionStatus;
                    
                    // Status is a flag set; any result without the Success flag is returned with
                    // the messages gathered so far.
                    if (!actionResult.HasFlag(DistributedActionStatus.Success))
                    {
                        OnVerbose($"File download did not complete successfully. Status returned: {actionResult}");
                        return new DistributedResult(Job.Id, actionResult, MessageObserver.GetMessages());
                    }

                    return GetOverallResult();
                }
            }
            catch (Exception ex)
            {
                // Every exception, cancellation included, is rethrown as DownloadException with
                // the original as the inner exception.
                throw new DownloadException("An error occurred while downloading \"" + destFile.FullName + "\".", ex);
            }
        }
    }
}
