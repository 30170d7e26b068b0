/*
 * Deletes the empty parent directories of a downloaded package file's location for a distributed
 * action job. The worker rebuilds the file's destination from the job data's file name and hash
 * through the client context's download helper. It then asks the file system helper to remove
 * empty parent directories, starting at that file's directory. A failed removal is reported as a
 * verbose message, a warning or an error, depending on the data's file-not-deleted behavior. The
 * base class's overall result is returned only after that reporting.
 */
using Epic.Release.Data;
using Epic.Release.Deployment;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.IO;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.ActionWorkers
{
    /// <summary>
    /// An <see cref="DistributedActionWorkerBase{T}"/> that deletes a downloaded package file.
    /// </summary>
    public class DeleteDownloadedPackageFileWorker : DistributedActionWorkerBase<DeleteDownloadedPackageFileData>
    {
        /// <summary>
        /// Its download helper is used to locate the file's destination. The public constructor
        /// takes this context from ClientContextFactory, and the internal constructor accepts any
        /// non-null context.
        /// </summary>
        private readonly IClientContext _clientContext;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="job">The <see cref="ActionJobs.DistributedActionJob"/> invoking this worker.</param>
        /// <param name="distributedActionWorkerContext">The <see cref="IDistributedActionWorkerContext"/>
        /// with other information from the invoking <see cref="ActionJobs.DistributedActionJob"/> worker.</param>
        public DeleteDownloadedPackageFileWorker(DistributedActionJob job, IDistributedActionWorkerContext distributedActionWorkerContext)
            : this(job, distributedActionWorkerContext, ClientContextFactory.GetClientContext())
        {
        }

        internal DeleteDownloadedPackageFileWorker(DistributedActionJob job, IDistributedActionWorkerContext distributedActionWorkerContext, IClientContext context)
            : base (job, distributedActionWorkerContext)
        {
            // A null context is rejected with ArgumentNullException, but only after the base
            // constructor has already run.
            _ = context ?? throw new ArgumentNullException(nameof(context));
            _clientContext = context;
        }

        /// <inheritdoc />
        protected override Task<DistributedResult> RunInternalAsync(CancellationToken token)
        {
            // The lookup uses the file name and hash together, as DownloadFileOperation does when
            // it builds its download destination, so the same pair resolves to the same
            // destination file.
            IDestinationFileInfo fileInfo = new DestinationFileInfo(Data.FileName, Data.FileHash);
            IDownloadDestinationProvider destinationProvider = _clientContext.DownloadHelper.GetDestinationProvider(fileInfo);
            IFileInfo destinationFile = destinationProvider.GetDestinationFile();

            // The directory path is passed here, not the file path. A false return is treated as a
            // failure and sent through the behavior switch.
            if (!FileSystemOperations.DeleteEmptyParentDirectories(destinationFile.Directory.FullName))
            {
                // Ignore and Verbose both log at verbose level, so Ignore still leaves a record.
                // Error and any value not listed go to OnError.
                switch (Data.FileNotDeletedBehavior)
                {
                    case FileNotDeletedBehavior.Ignore:
                    case FileNotDeletedBehavior.Verbose:
                        OnVerbose($"Failed to delete file {destinationFile.Directory.FullName}.");
                        break;
                    case FileNotDeletedBehavior.Warn:
                        OnWarning(Knowledgebase.GetFileOrDirectoryDeleteError(destinationFile.FullName, "unknown error", this));
                        break;
                    case FileNotDeletedBehavior.Error:
                    default:
                        OnError(Knowledgebase.GetFileOrDirectoryDeleteError(destinationFile.FullName, "unknown error", this));
                        break;
                }
            }
            else
            {
                OnVerbose($"Successfully deleted {destinationFile.FullName}.");
            }

            // GetOverallResult is read only after the messages above have been raised, and the
            // returned task is already complete.
            return Task.FromResult(GetOverallResult());
        }
    }
}
