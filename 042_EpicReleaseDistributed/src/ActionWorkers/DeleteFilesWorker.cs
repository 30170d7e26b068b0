/*
 * Deletes files that match a name pattern from a directory whose path is read from the registry
 * and can be joined with a subpath. A missing directory returns at once: success when
 * SucceedOnNoDirectory is set, otherwise an error. Each file that fails to delete becomes an
 * observed message whose type follows the data's file-not-deleted behavior. After the loop,
 * CreateResult turns those messages and the same behavior into the final status.
 */
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.IO;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.ActionWorkers
{
    /// <summary>
    /// An <see cref="DistributedActionWorkerBase{T}"/> that deletes files in a specific location.
    /// </summary>
    [Obsolete("Use IO\\DeleteFilesWorker which has more advanced options")]
    public class DeleteFilesWorker : DistributedActionWorkerBase<DeleteFilesData>
    {
        /// <summary>
        /// Messages for files that could not be deleted, collected during the run. If the list is
        /// empty at the end, the result is success whatever the configured behavior is.
        /// </summary>
        private readonly List<ObservedMessage> _messages = new List<ObservedMessage>();

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="job">The <see cref="ActionJobs.DistributedActionJob"/> invoking this worker.</param>
        /// <param name="distributedActionWorkerContext">The <see cref="IDistributedActionWorkerContext"/>
        /// with other information from the invoking <see cref="ActionJobs.DistributedActionJob"/> worker.</param>
        public DeleteFilesWorker(DistributedActionJob job, IDistributedActionWorkerContext distributedActionWorkerContext)
            : base (job, distributedActionWorkerContext)
        {
        }

        /// <inheritdoc />
        protected override async Task<DistributedResult> RunInternalAsync(CancellationToken token)
        {
#pragma warning disable RS0030 // Do not use banned APIs
            string directoryPath = Utils.ReadRegistryValue<string>(Data.DirectoryRegKeyPath, Data.DirectoryRegValueName, Data.Use64BitRegistryIfAvailable);

            // A blank or whitespace-only subpath leaves the registry path unchanged; any other
            // value is joined to it with the helper's path combining.
            if (!string.IsNullOrWhiteSpace(Data.DirectorySubpath))
            {
                directoryPath = FileSystemOperations.CombinePath(directoryPath, Data.DirectorySubpath);
            }

            DirectoryInfo directory = new DirectoryInfo(directoryPath);

            // No messages are built in this branch. The error result names the directory's full
            // path.
            if (!directory.Exists)
            {
                // No files to delete
                return Data.SucceedOnNoDirectory
                    ? DistributedResult.CreateSuccess(Job.Id)
                    : new DistributedResult(Job.Id, DistributedActionStatus.Error, $"The directory from which to delete files does not exist: \"{directory.FullName}\".");
            }

            // The pattern is matched against file names. Subdirectories are searched only when
            // IncludeSubdirectories is set, and enumeration is lazy, so files are found as the
            // loop advances.
            IEnumerable<FileInfo> files = directory.EnumerateFiles(Data.FileNameMatchPattern,
                                                                   Data.IncludeSubdirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);

            foreach (FileInfo file in files)
            {
                // A failed delete does not stop the loop. The error text that RobustDeleteFile
                // gives back is kept in that file's message.
                if (!FileSystemOperations.RobustDeleteFile(file.FullName, out string error))
                {
                    AddFileNotDeletedMsg(file, error);
                }
            }
#pragma warning restore RS0030 // Do not use banned APIs

            return CreateResult();
        }

        private void AddFileNotDeletedMsg(FileInfo file, string error)
        {
            // The message type depends only on the configured behavior, not on the kind of error
            // that occurred.
            _messages.Add(new ObservedMessage(GetMessageType(), Knowledgebase.GetFileOrDirectoryDeleteError(file.FullName, error, this)));
        }

        private MessageType GetMessageType()
        {
            // Ignore and Verbose both give verbose messages, and any value not listed falls back
            // to Error.
            switch (Data.FileNotDeletedBehavior)
            {
                case FileNotDeletedBehavior.Error:
                    return MessageType.Error;
                case FileNotDeletedBehavior.Ignore:
                case FileNotDeletedBehavior.Verbose:
                    return MessageType.Verbose;
                case FileNotDeletedBehavior.Warn:
                    return MessageType.Warning;
                default:
                    return MessageType.Error;
            }
        }

        private DistributedResult CreateResult()
        {
            // With no failures the result is success, even when the behavior is Error.
            if (_messages.Count < 1)
            {
                return DistributedResult.CreateSuccess(Job.Id);
            }

            // This starts at Success, and the switch below replaces it only for Error and Warn, so
            // values not listed keep Success.
            DistributedActionStatus status = DistributedActionStatus.Success;

            switch (Data.FileNotDeletedBehavior)
            {
                case FileNotDeletedBehavior.Error:
                    status = DistributedActionStatus.Error;
                    break;
                case FileNotDeletedBehavior.Ignore:
                case FileNotDeletedBehavior.Verbose:
                    status = DistributedActionStatus.Success;
                    break;
                case FileNotDeletedBehavior.Warn:
                    status = DistributedActionStatus.Warning;
                    break;
            }

            // The status and every collected message are returned together; for example, two
            // failed deletes under Warn give a Warning result carrying two warning messages.
            return new DistributedResult(Job.Id, status, _messages);
        }
    }
}
