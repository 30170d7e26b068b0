/*
 * Runs a PowerShell script that was downloaded earlier, downloading it again first if the
 * destination file is missing. ExecuteAsync locates the file through the destination-file
 * delegate, calls the downloader delegate when the file is absent, and stops with that download's
 * result if it did not succeed. It then hashes the file, compares the hash with the model's
 * FileHash, and builds execution parameters from the model, rewriting any third-party file list so
 * each entry carries its local download location. Finally it invokes the model's command through a
 * PowerShell command helper while relaying its messages. Any exception, including a hash mismatch,
 * is reported as a run-script error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Epic.Release.Data.Hashing;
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
    /// Operation for executing a PowerShell script
    /// </summary>
    public class ExecutePowerShellScript : AsyncObservableOperationBase<IDistributedOperationResult>
    {
        private readonly ExecutePowerShellScriptDataWithParameters _model;
        private readonly long? _jobId;
        private readonly IFileHashCalculator _fileHashCalculator;
        /// <summary>
        /// Called twice on the re-download path: once to check whether the file exists and again
        /// after downloading, because the first IFileInfo keeps stale state.
        /// </summary>
        private readonly Func<ExecutePowerShellScriptDataWithParameters, IFileInfo> _destFileFactory;
        /// <summary>
        /// Builds the operation used to fetch the script again; by default this is a
        /// DownloadPowerShellScript for the same model and job id.
        /// </summary>
        private readonly Func<ExecutePowerShellScriptDataWithParameters, long?, AsyncObservableOperationBase<IDistributedOperationResult>> _powerShellDownloaderFactory;
        private readonly IPowerShellCommandHelperFactory _powerShellCommandHelperFactory;
        private readonly IThirdPartyDownloadDestinationProvider _thirdPartyFileDestinationProvider;

        /// <summary>
        /// Creates a <see cref="ExecutePowerShellScript"/>
        /// </summary>
        /// <param name="model"></param>
        /// <param name="jobId"></param>
        public ExecutePowerShellScript(ExecutePowerShellScriptDataWithParameters model, long? jobId) : this(model, jobId, new FileHashCalculatorFactory().GetHashCalculator(model.FileHashAlgorithm), GetDestinationFile, new PowerShellCommandHelperFactory(), GetDownloadPowerShellScript)
        { }

        /// <summary>
        /// Lets each collaborator be replaced; all of them except jobId must be non-null.
        /// </summary>
        internal ExecutePowerShellScript(ExecutePowerShellScriptDataWithParameters model, long? jobId, IFileHashCalculator fileHashCalculator, Func<ExecutePowerShellScriptDataWithParameters, IFileInfo> destFileFactory, IPowerShellCommandHelperFactory powerShellCommandHelperFactory, Func<ExecutePowerShellScriptDataWithParameters, long?, AsyncObservableOperationBase<IDistributedOperationResult>> powerShellDownloaderFactory)
        {
            _model = model ?? throw new ArgumentNullException(nameof(model));
            _jobId = jobId;
            _fileHashCalculator = fileHashCalculator ?? throw new ArgumentNullException(nameof(fileHashCalculator));
            _destFileFactory = destFileFactory ?? throw new ArgumentNullException(nameof(destFileFactory));
            _powerShellCommandHelperFactory = powerShellCommandHelperFactory ?? throw new ArgumentNullException(nameof(powerShellCommandHelperFactory));
            _powerShellDownloaderFactory = powerShellDownloaderFactory ?? throw new ArgumentNullException(nameof(powerShellDownloaderFactory));
            // Taken from the client context even in this constructor, so a client context must be
            // available whenever this object is created.
            _thirdPartyFileDestinationProvider = ClientContextFactory.GetClientContext().DownloadHelper.GetThirdPartyFileDestinationProvider();
        }

        /// <summary>
        /// Default destination-file delegate. It resolves the path from the model's file name and
        /// hash in the same way as DownloadPowerShellScript's public constructor, so both refer to
        /// the same file.
        /// </summary>
        private static IFileInfo GetDestinationFile(ExecutePowerShellScriptDataWithParameters model)
        {
            return ClientContextFactory.GetClientContext().DownloadHelper.GetDestinationProvider(
                new DestinationFileInfo(model.FileName, model.FileHash)).GetDestinationFile();
        }

        private static DownloadPowerShellScript GetDownloadPowerShellScript(ExecutePowerShellScriptDataWithParameters model,
            long? jobId)
        {
            return new DownloadPowerShellScript(model, jobId);
        }

        /// <summary>
        /// Tries to execute the downloaded PowerShell script
        /// </summary>
        /// <returns>A <see cref="IDistributedOperationResult"/> that represents whether the PowerShell script was
        /// executed properly</returns>
        public override async Task<IDistributedOperationResult> ExecuteAsync()
        {
            try
            {
                var destinationFile = _destFileFactory.Invoke(_model);

                // Existence is checked only here; a file that is already present skips the
                // download and goes straight to hashing.
                if (!destinationFile.Exists)
                {
                    OnVerbose("Destination file does not exist, so it will be re-downloaded");
                    var downloadResult = await RedownloadDestinationFileAsync().ConfigureAwait(false);

                    // A failed or status-less download result is returned as it is, so the caller
                    // sees the download's status instead of a script error.
                    if (DidDownloadFail(downloadResult))
                    {
                        OnVerbose("The download attempt has not succeeded");
                        return downloadResult;
                    }

                    // Needs to create new instance of FileInfo as the existing one will be a cache of before the file was downloaded.
                    destinationFile = _destFileFactory.Invoke(_model);
                }

                var powerShellHelper = _powerShellCommandHelperFactory.GetPowerShellCommandHelper();
                // Hashes the file with the calculator chosen for model.FileHashAlgorithm and
                // returns a hex string for comparison.
                var destinationFileHash = powerShellHelper.GetHexHash(destinationFile.FullName, _fileHashCalculator);

                // Throws on a mismatch, which the catch below reports as a run-script error, so a
                // file whose hash differs is never executed.
                VerifyHash(destinationFileHash);

                // Every field except ThirdPartyFiles is copied directly from CommandParameters;
                // when CommandParameters is null, each of them is null.
                var parameters = new DistributedDeploymentExtensionParametersForExecution
                {
                    DeploymentPackageFile = _model.CommandParameters?.DeploymentPackageFile,
                    Environment = _model.CommandParameters?.Environment,
                    GroupName = _model.CommandParameters?.GroupName,
                    GroupPackageFile = _model.CommandParameters?.GroupPackageFile,
                    IsUninstall = _model.CommandParameters?.IsUninstall,
                    ThirdPartyFiles = AddThirdPartyFileDownloadLocation(_model.CommandParameters)
                };

                // Messages from the helper reach this operation's observers only while the script
                // runs.
                using (SubscribeTo(powerShellHelper))
                {
                    await powerShellHelper.SetupAndInvokePSObject(destinationFile.FullName, _model.Command, parameters).ConfigureAwait(false);
                }

                return new DistributedOperationResult();
            }
            catch (Exception e)
            {
                OnError(Knowledgebase.GetRunScriptError(_model.Command, e, this));
                OnDebug(e);
                return new DistributedOperationResult();
            }
        }

        /// <summary>
        /// Returns null unless the parameters, the tuple, a non-blank Item1 and a non-null Item2
        /// are all present. Otherwise it keeps Item1 unchanged and maps each minimal entry, in
        /// order, to a full model whose DownloadLocation is the local path the third-party provider
        /// gives for its name and hash. An empty Item2 yields an empty list, not null.
        /// </summary>
        private Tuple<string, IReadOnlyCollection<DeploymentExtensionThirdPartyFileModel>> AddThirdPartyFileDownloadLocation(DistributedDeploymentExtensionParameters extensionParameters)
        {
            if(extensionParameters == null || extensionParameters.ThirdPartyFiles == null || string.IsNullOrWhiteSpace(extensionParameters.ThirdPartyFiles.Item1) || extensionParameters.ThirdPartyFiles.Item2 == null)
            {
                return null;
            }

            List<DeploymentExtensionThirdPartyFileModel> thirdPartyFilesList = new List<DeploymentExtensionThirdPartyFileModel>();
            foreach(var minimalModel in extensionParameters.ThirdPartyFiles.Item2)
            {
                var model = new DeploymentExtensionThirdPartyFileModel()
                {
                    Id = minimalModel.Id,
                    Name = minimalModel.Name,
                    FileHash = minimalModel.FileHash,
                    DownloadLocation = _thirdPartyFileDestinationProvider.GetDestinationFile(minimalModel.Name, minimalModel.FileHash).FullName
                };

                thirdPartyFilesList.Add(model);
            }

            return new Tuple<string, IReadOnlyCollection<DeploymentExtensionThirdPartyFileModel>>(extensionParameters.ThirdPartyFiles.Item1, thirdPartyFilesList);
        }

        private async Task<IDistributedOperationResult> RedownloadDestinationFileAsync()
        {
            var distributedDownloadPowerShellOperation = _powerShellDownloaderFactory.Invoke(_model, _jobId);

            using (SubscribeTo(distributedDownloadPowerShellOperation))
            {
                return await distributedDownloadPowerShellOperation.ExecuteAsync().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Success requires a non-null Status that carries the Success flag. For example, a null
        /// Status, as produced when the download throws, returns true, while a Status that includes
        /// Success returns false.
        /// </summary>
        private bool DidDownloadFail(IDistributedOperationResult result)
        {
            if (result.Status != null)
            {
                return !result.Status.Value.HasFlag(DistributedActionStatus.Success);
            }
            return true;
        }

        private void VerifyHash(string destinationHash)
        {
            // The comparison ignores case, so an upper-case hex expected hash matches a lower-case
            // computed one; a null expected hash fails against any non-null computed hash.
            if (string.Compare(_model.FileHash, destinationHash, StringComparison.OrdinalIgnoreCase) != 0)
            {
                throw new InvalidOperationException("File hash verification failed");
            }
        }
    }
}
