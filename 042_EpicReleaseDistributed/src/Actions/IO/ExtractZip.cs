/*
 * Resolves a destination folder from the model's own locator fields, obtains a zip archive and
 * extracts it there through ZipFilePackage. Inline content is decoded from base64 into a randomly
 * named staging file. Streamed content is looked up in the download cache by the hash in
 * ZippedContentBase64 and downloaded again, tagged with the job id, when missing. Streamed
 * archives with ZipDestinations are extracted once per destination, otherwise into the resolved
 * folder. Any exception becomes an error report and a default result.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Epic.Release.Deployment;
using Epic.Release.Deployment.Zip;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.ActionWorkers;
using Epic.Release.Distributed.IO;
using Epic.Release.IO;

namespace Epic.Release.Distributed.Actions.IO
{
    /// <summary>
    /// Takes a zipped folder and extracts it to the Server
    /// </summary>
    internal class ExtractZip : AsyncObservableOperationBase<IDistributedOperationResult>
    {
        private const string Extension = "zip";

        private readonly ExtractZipModel _model;
        /// <summary>
        /// Optional job id, passed on only to the re-download operation.
        /// </summary>
        private readonly long? _jobId;
        private readonly IClientContext _clientContext;

        public ExtractZip(ExtractZipModel model, long? jobId)
        {
            _model = model ?? throw new ArgumentNullException(nameof(model));
            _jobId = jobId;
            _clientContext = ClientContextFactory.GetClientContext();
        }

        public override async Task<IDistributedOperationResult> ExecuteAsync()
        {
            try
            {
                // The model itself implements IDistributedFileInfo, so its directory and registry
                // fields drive the path resolution.
                IDistributedFileLocator customLocator = new DistributedFileLocator();
                string resolvedPath = customLocator.ResolvePath(_model);
                OnDebug($"Resolved path : {resolvedPath}");

                using (var stagingDirectory = new StagingDirectory())
                {
                    // In streamed mode this staging path is replaced by the cache path below and
                    // never written.
                    string tempContentFile = FileSystemOperations.CombinePath(stagingDirectory.TempDirectory.FullName, new SystemFileSystemOperations().Path.GetRandomFileName());

                    if (!_model.IsContentStreamed)
                    {
                        byte[] zippedContents = Convert.FromBase64String(_model.ZippedContentBase64);
                        File.WriteAllBytes(tempContentFile, zippedContents);

                        if (!File.Exists(tempContentFile))
                        {
                            OnError(Knowledgebase.GetCouldNotFindUnZippedFile(tempContentFile, this));
                        }
                    }
                    else
                    {
                        // When streamed, ZippedContentBase64 holds a hash rather than content; it
                        // names the cached file as the hash plus '.zip' and is passed as that
                        // file's hash.
                        string fileHashstring = _model.ZippedContentBase64;

                        var outputFileinfo = new DestinationFileInfo(fileHashstring + ".zip", fileHashstring);
                        IDownloadDestinationProvider localDestinationProvider = _clientContext.DownloadHelper.GetDestinationProvider(outputFileinfo);
                        tempContentFile = localDestinationProvider.GetDestinationFile().FullName;

                        // A missing file with no DownloadData cannot be recovered, so the action
                        // stops with an error; with DownloadData it falls to the re-download
                        // branch.
                        if (!File.Exists(tempContentFile) && _model.DownloadData is null)
                        {
                            OnError(Knowledgebase.GetExtractZipUnExpectedError("Zipped file was not found, and required data for re-download is missing. Republish the original action.", this));
                            return new DistributedOperationResult();
                        }
                        else if (!File.Exists(tempContentFile))
                        {
                            OnVerbose("Destination file does not exist, so it will be re-downloaded");
                            IDistributedOperationResult downloadResult = await RedownloadZipFileAsync();

                            // A failed download returns the download's own result instead of a
                            // default one.
                            if (DidDownloadFail(downloadResult))
                            {
                                OnWarning("The download attempt has not succeeded");
                                return downloadResult;
                            }
                        }
                    }

                    // ZipDestinations is honoured only for streamed content. Example: resolvedPath
                    // D:\App with DestinationPath bin extracts into D:\App\bin.
                    if (_model.IsContentStreamed && _model.ZipDestinations.Count() > 0)
                    {
                        foreach (ZipDestination zipDestination in _model.ZipDestinations)
                        {
                            ZipFilePackage initialWipZipData = new ZipFilePackage()
                            {
                                DeleteExtraFiles = zipDestination.DeleteExtraFiles,
                                ZipFilePath = tempContentFile,
                                DestinationFolderPath = FileSystemOperations.CombinePath(resolvedPath, zipDestination.DestinationPath),
                                ZipSubPath = zipDestination.ZipSubPath
                            };

                            using (SubscribeTo(initialWipZipData))
                            {
                                IInstallable installable = initialWipZipData;
                                installable.Install(false, false);
                            }
                        }
                        // Returning here skips the single-folder extraction below.
                        return new DistributedOperationResult();
                    }

                    // DeleteExtraFiles is fixed to false here, whereas per-destination extraction
                    // takes it from each ZipDestination.
                    var wipZipData = new ZipFilePackage()
                    {
                        DeleteExtraFiles = false,
                        ZipFilePath = tempContentFile,
                        DestinationFolderPath = resolvedPath
                    };

                    using (SubscribeTo(wipZipData))
                    {
                        IInstallable installableFileAllocator = wipZipData;
                        installableFileAllocator.Install(false, false);
                    }

                    return new DistributedOperationResult();
                }
            }
            catch (Exception ex)
            {
                OnError(Knowledgebase.GetExtractZipUnExpectedError(ex.Message, this));
                OnDebug(ex);
                return new DistributedOperationResult();
            }
        }

        private bool DidDownloadFail(IDistributedOperationResult result)
        {
            // A null Status counts as failure: the conditional access yields null, the negation
            // stays null and the coalescing gives true; otherwise it fails when the Success flag
            // is absent.
            return !result.Status?.HasFlag(DistributedActionStatus.Success) ?? true;
        }

        private async Task<IDistributedOperationResult> RedownloadZipFileAsync()
        {
            var downloadFileOperation = new DownloadFileOperation(_model.DownloadData, _jobId);
            using (SubscribeTo(downloadFileOperation))
            {
                return await downloadFileOperation.ExecuteAsync();
            }
        }
    }
}
