using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Epic.Release.Data;
using Epic.Release.Deployment;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData.Conditions;
using Epic.Release.Distributed.ActionHelpers;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.Registry;
using Epic.Release.IO;
using Epic.Release.Threading.Processes;
using Epic.Release.Versioning;
using Microsoft.Deployment.WindowsInstaller;
using Microsoft.Win32;
using FileSystemOperations = Epic.Release.IO.FileSystemOperations;

namespace Epic.Release.Distributed.ActionWorkers
{
    /// <summary>
    /// Implementation for install exe helper
    /// </summary>
    public class InstallExeHelper : AutomationObservableBase, IInstallExeHelper
    {
        private const string DriveSeparator = ":\\";
        private readonly IFileSystemJsonOperations _fileSystemJsonOperations;
        private readonly IClientContext _clientContext;
        private readonly IFileSystemInfoFactory _fileSystemInfoFactory;
        private readonly IApplicationDriveProvider _applicationDriveProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="InstallExeHelper" /> class.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="fileSystemJsonOperations">Helper class on json file IO</param>
        /// <param name="fileSystemInfoFactory">IO Directory/File Info Factory</param>
        /// <param name="applicationDriveProvider">Class that determines install drive</param>
        internal InstallExeHelper(IClientContext context, IFileSystemJsonOperations fileSystemJsonOperations, IFileSystemInfoFactory fileSystemInfoFactory, IApplicationDriveProvider applicationDriveProvider)
        {
            // All four dependencies are required; a null argument throws here instead of failing
            // later in the install step.
            _clientContext = context ?? throw new ArgumentNullException(nameof(context));
            _fileSystemJsonOperations = fileSystemJsonOperations ?? throw new ArgumentNullException(nameof(fileSystemJsonOperations));
            _fileSystemInfoFactory = fileSystemInfoFactory ?? throw new ArgumentNullException(nameof(fileSystemInfoFactory));
            _applicationDriveProvider = applicationDriveProvider ?? throw new ArgumentNullException(nameof(applicationDriveProvider));
        }

        /// <summary>
        /// Gets the installed versions file information.
        /// </summary>
        /// <param name="data">The deserialized data from data xml.</param>
        /// <returns>A file info object for the installed versions file</returns>
        public IFileInfo GetInstalledVersionsFileInfo(IInstallExeHelperData data)
        {
            // InstalledVersionsPath is resolved under the agent's ProgramData directory, so the
            // configured value should be a relative path.
            return _fileSystemInfoFactory.GetFile(FileSystemOperations.CombinePath(_clientContext.RegistryModule.ProgramDataDirectory.FullName, data.InstalledVersionsPath));
        }
        /// <summary>
        /// Trims the revision number from the version string
        /// </summary>
        /// <param name="versionString">The version string in the form of &lt;Major&gt;.&lt;Minor&gt;.&lt;Build&gt;.&lt;Revision&gt;</param>
        /// <returns>The given version string without the revision number, in the form of &lt;Major&gt;.&lt;Minor&gt;.&lt;Build&gt;</returns>
        public string RemoveRevisionNumber(string versionString)
        {
            int i = 0;
            int pos = 0;
            while (i < 3 && pos >= 0)
            {
                pos = versionString.IndexOf(".", pos + 1);
                i++;
            }
            // A null versionString throws before this point.
            if (pos > 0)
            {
                versionString = versionString.Substring(0, pos);
            }
            return versionString;
        }

        /// <summary>
        /// Gets the install directory path based on deserialized data from the data xml.
        /// </summary>
        /// <param name="data">The deserialized data from data xml.</param>
        /// <returns>The proposed install directory path</returns>
        public string GetInstallLocation(IInstallExeHelperData data)
        {
            // When the app is already installed, its recorded location wins over the drive-based
            // default.
            if (data.UseCurrentInstallLocation)
            {
                try
                {
                    // The value is returned exactly as stored in the registry. A missing key
                    // raises RegistryException and falls through to the computed default.
                    return Utils.ReadRegistryValue<string>(data.InstallLocationRegKeyPath, data.InstallLocationRegValueName, data.Use64BitRegistryIfAvailable);
                }
                catch (RegistryException)
                {
                    // This is a valid exit - when we can't find the expected key it means the install location is not currently set
                }
            }
            string programFilesPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
            // This keeps the part after the drive root, for example "C:\Program Files (x86)"
            // becomes "Program Files (x86)", so the same folder can be rebuilt on another drive.
            string programFilesSubpath = programFilesPath.Split(new[] { DriveSeparator }, 2, StringSplitOptions.None)[1];
            string applicationDrive = _applicationDriveProvider.GetApplicationDrive(data);
            // Only a fixed drive is accepted. A missing, removable or network drive moves on to
            // the fallback below.
            if (InstallHelper.IsDriveValidForInstall(applicationDrive))
            {
                return FileSystemOperations.CombinePath(applicationDrive, programFilesSubpath, data.DefaultInstallSubpath);
            }

            // Use installation drive
            if (data.DefaultToSameDriveAsAgent)
            {
                OnVerbose($"Install drive {applicationDrive} does not exist on machine. Falling back to Satellite install drive.");
                // DriveInfo reduces the agent's install path to its root, so Name is like "C:\".
                DriveInfo satelliteDrive = new DriveInfo(_clientContext.RegistryModule.InstallPath.FullName);
                return FileSystemOperations.CombinePath(satelliteDrive.Name, programFilesSubpath, data.DefaultInstallSubpath);
            }
            else
            {
                // If neither the application drive nor the agent drive is valid - we probably have a configuration error.
                throw new InvalidOperationException("Failed to detect valid drive for installation.");
            }
        }

        /// <summary>
        /// Gets the installed directory path based on deserialized data from the data xml.
        /// </summary>
        /// <param name="data">The deserialized data from data xml.</param>
        /// <returns>The proposed install directory info</returns>
        public IDirectoryInfo GetInstallDirectory(IInstallExeHelperData data)
        {
            return _fileSystemInfoFactory.GetDirectory(GetInstallLocation(data));
        }

        /// <summary>
        /// Loads the version list.
        /// </summary>
        /// <param name="fileInfo">File info of the file to load from</param>
        /// <returns>The list of installed version info objects currently in the installed version file.  Will not return null.</returns>
        public PreviouslyInstalledVersionsList LoadVersionList(IFileInfo fileInfo)
        {
            // Parse problems are logged as a warning and not thrown, so a damaged versions file
            // does not stop the step.
            JsonFileParser<PreviouslyInstalledVersionsList> jsonFileParser = GetJsonFileParser<PreviouslyInstalledVersionsList>(fileInfo);
            // GetDefault supplies an empty list rather than null when the parser has to create the
            // object.
            ParsedJsonResult<PreviouslyInstalledVersionsList> parseResult = jsonFileParser.ParseOrCreateJson(PreviouslyInstalledVersionsList.GetDefault);
            if (parseResult.Errors.Any())
            {
                OnWarning(string.Join(Environment.NewLine, parseResult.Errors));
            }

            return parseResult.JsonObject;
        }

        internal JsonFileParser<T> GetJsonFileParser<T>(IFileInfo fileInfo)
        {
            return new JsonFileParser<T>(fileInfo);
        }

        /// <summary>
        /// Gets the package version.
        /// </summary>
        /// <param name="version">The version.</param>
        /// <returns>A new package version object created based on the input string</returns>
        public PackageVersion GetPackageVersion(string version)
        {
            // Version accepts only 2 to 4 numeric parts. A name like "1.2.3-abc" passes
            // CheckIsVersionName but throws here.
            return new PackageVersion(new Version(version));
        }

        /// <summary>
        /// Determines whether the provided string is considered a build version
        /// </summary>
        /// <param name="fileName">name of the directory being checked</param>
        /// <returns>True if the directory name is a build version</returns>
        public bool CheckIsVersionName(string fileName)
        {
            // A valid build number is mainly based on a period-delimited version string at the start of the file name, but 
            // with any number of characters following after that. 
            // This allows us to keep track of other info with the version, such as commit hash, etc.
            const string BuildNumberPattern = @"^[0-9]+\.[0-9]+\.[0-9]+.*$";

            // Null, empty or whitespace-only names are never version names.
            if (!string.IsNullOrWhiteSpace(fileName))
            {
                var regex = new Regex(BuildNumberPattern);

                return regex.Match(fileName).Success;
            }

            return false;
        }

        /// <summary>
        /// Writes the installed versions list to a local file.
        /// Should only be used in CopyProgramFilesWorker.UpdateInstalledVersionsList()
        /// </summary>
        /// <param name="installedVersionsList">A populated list of installed versions info objects</param>
        /// <param name="file">File to write the installed versions to.</param>
        public void Write(PreviouslyInstalledVersionsList installedVersionsList, IFileInfo file)
        {
            try
            {
                _fileSystemJsonOperations.WriteJsonImmediately(file, installedVersionsList);
            }
            catch (Exception e)
            {
                // Any write failure becomes an IOException that names the target path and keeps
                // the original exception as the inner exception.
                throw new IOException($"Could not write job installed versions to file \"{file.FullName}\":", e);
            }
        }
    }

    /// <summary>
    /// Represents the result of running the Install Exec worker.
    /// </summary>
    public class InstallExeResult
    {
        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        public DistributedActionStatus Status { get; set; }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        public string Message { get; set; }
    }

    /// <summary>
    /// The Install exe worker base class.
    /// </summary>
    /// <typeparam name="TData">The type of the data.</typeparam>
    public abstract class InstallExeWorkerBase<TData> : DistributedActionWorkerBase<TData>
        where TData : IDownloadFileData
    {
        private readonly IClientContext _clientContext;
        /// <summary>
        /// 900000 ms is 15 × 60 × 1000, so the installer gets 15 minutes before it is killed.
        /// </summary>
        protected static readonly int ExeInstallTimeoutMillisecs = 900000; //15min

        private static readonly int SuccessReturnCode = 0;

        /// <summary>
        /// Initializes a new instance of the <see cref="InstallExeWorker" /> class.
        /// </summary>
        /// <param name="job">The job.</param>
        /// <param name="distributedActionWorkerContext">Context required for an action worker based on the execution host</param>
        internal InstallExeWorkerBase(DistributedActionJob job, IDistributedActionWorkerContext distributedActionWorkerContext)
            : this(job, distributedActionWorkerContext, ClientContextFactory.GetClientContext())
        { }
        
        internal InstallExeWorkerBase(DistributedActionJob job, IDistributedActionWorkerContext distributedActionWorkerContext, IClientContext context)
            : base(job, distributedActionWorkerContext)
        {
            _clientContext = context ?? throw new ArgumentNullException(nameof(context));
        }

        /// <summary>
        /// Runs the installer.
        /// </summary>
        /// <param name="token">Cancellation token.</param>
        /// <returns>A task</returns>
        protected override async Task<DistributedResult> RunInternalAsync(CancellationToken token)
        {
            // With no ConditionData, conditionsMet stays false, so the installer always runs.
            var conditionsMet = false;
            if (Data.ConditionData != null)
            {
                var conditionEvaluator = new ConditionEvaluator(Data.ConditionData);
                using (SubscribeTo(conditionEvaluator))
                {
                    conditionsMet = conditionEvaluator.Execute();
                }
            }
            // The installer runs only when the conditions are not met. When they are met, only the
            // active version key is updated.
            if (!conditionsMet)
            {
                //Install it
                await InstallExeAsync(token);
            }
            else
            {
                UpdateActiveVersionKey();
            }

            // The overall result reflects the errors and warnings raised during the step.
            // InstallExeAsync reports failures that way instead of throwing.
            return GetOverallResult();
        }

        /// <summary>
        /// Installs the exe.
        /// </summary>
        /// <param name="token">Cancellation token.</param>
        private async Task InstallExeAsync(CancellationToken token)
        {
            var file = GetDownloadedFile();
            // On a hash mismatch nothing is run or deleted. The verifier reports the problem
            // through the subscription.
            if (!CheckFileIntegrity(file))
            {
                return;
            }

            // Disposing the process releases its handle and redirected streams after the output
            // has been read for any error message.
            using (Process installProcess = GetInstallProcess(file))
            {
                installProcess.Start();
                // The redirected output is drained while the installer runs so a full pipe cannot
                // block it.
                var standardOutput = new MemoryStream();
                var standardError = new MemoryStream();
                Task outputCopy = installProcess.StandardOutput.BaseStream.CopyToAsync(standardOutput);
                Task errorCopy = installProcess.StandardError.BaseStream.CopyToAsync(standardError);
                // This is true when the process exited within the timeout. False means it is still
                // running, so it is killed and reported as timed out.
                bool timedOut = await WaitForProcessReturnAsync(installProcess, token);
                if (!timedOut)
                {
                    installProcess.Kill();
                    await Task.WhenAll(outputCopy, errorCopy);
                    OnError(CreateInstallErrorData($"Installation timed out for \"{file.FullName}\".", installProcess, standardOutput, standardError));

                    return;
                }
                // The installed-versions list and cleanup are reached only after an in-time,
                // successful exit.
                if (!EvaluateSuccess(installProcess))
                {
                    await Task.WhenAll(outputCopy, errorCopy);
                    OnError(CreateInstallErrorData($"Installation failed for \"{file.FullName}\":", installProcess, standardOutput, standardError));

                    return;
                }
            }

            // The downloaded installer is removed only after a successful install, so a failed run
            // leaves it in place for inspection or a retry.
            CleanUpInstallFile(file);

            UpdateInstalledVersionsList();
        }

        private IFileInfo GetDownloadedFile()
        {
            // The destination is looked up by file name and hash, the same key used for the
            // download, so this resolves to the downloaded copy.
            IDestinationFileInfo fileInfoWithHash = new DestinationFileInfo(Data.FileName, Data.FileHash);
            return _clientContext.DownloadHelper.GetDestinationProvider(fileInfoWithHash).GetDestinationFile();
        }

        private bool CheckFileIntegrity(IFileInfo file)
        {
            var fileHashVerifier = new DownloadedFileHashVerifier(_clientContext.DownloadHelper.GetStreamHashVerifier(Data.FileHash, Data.FileHashAlgorithm), file);
            using (SubscribeTo(fileHashVerifier))
            {
                return fileHashVerifier.VerifyHash();
            }
        }

        private Process GetInstallProcess(IFileInfo file)
        {
            // UseShellExecute must be false for output redirection to work. No window and no error
            // dialog keep an unattended install from waiting on a user.
            var processInfo = new ProcessStartInfo
                                  {
                                      CreateNoWindow = true,
                                      ErrorDialog = false,
                                      LoadUserProfile = false,
                                      UseShellExecute = false,
                                      RedirectStandardError = true,
                                      RedirectStandardOutput = true,
                                      FileName = file.FullName,
                                      Arguments = GetCommandLineArgs()
                                  };
            return new Process { StartInfo = processInfo };
        }

        /// <summary>
        /// The base wait blocks a thread for up to the full timeout. It is virtual so a subclass
        /// can replace how the wait is done.
        /// </summary>
        protected internal virtual Task<bool> WaitForProcessReturnAsync(Process installProcess, CancellationToken token)
        {
            return Task.FromResult(installProcess.WaitForExit(ExeInstallTimeoutMillisecs));
        }

        protected internal virtual bool EvaluateSuccess(Process installProcess)
        {
            // By default only exit code 0 counts as success. Subclasses can accept other codes.
            return installProcess.ExitCode == SuccessReturnCode;
        }

        private ErrorData CreateInstallErrorData(string headerMsg, Process p, MemoryStream standardOutput, MemoryStream standardError)
        {
            var output = new StringBuilder();
            if (!string.IsNullOrWhiteSpace(headerMsg))
            {
                output.Append(headerMsg);
                Utils.NewLines(2);
            }
            // Installer stdout and stderr go into the error, which is then matched against the
            // knowledge base.
            standardOutput.Position = 0;
            standardError.Position = 0;
            output.Append(Utils.CreateStandardOutAndErrorMessage(new StreamReader(standardOutput, p.StandardOutput.CurrentEncoding), new StreamReader(standardError, p.StandardError.CurrentEncoding)));
            return Knowledgebase.GetInstallExeError(output.ToString(), this);
        }

        protected internal virtual void CleanUpInstallFile(IFileInfo file)
        {
            // A failed delete is only a warning because the install itself has already succeeded.
            if (!FileSystemOperations.DeleteEmptyParentDirectories(file.Directory.FullName, 0))
            {
                OnWarning($"Install completed successfully, but failed to delete temp file \"{file.FullName}\".");
            }
            else
            {
                OnVerbose($"Successfully deleted {file.FullName}.");
            }
        }

        /// <summary>
        /// Arguments passed to the installer process on its command line.
        /// </summary>
        protected internal abstract string GetCommandLineArgs();

        /// <summary>
        /// Called instead of installing when the conditions are met.
        /// </summary>
        protected internal abstract void UpdateActiveVersionKey();

        /// <summary>
        /// Called only after a successful, non-timed-out install and cleanup.
        /// </summary>
        protected internal abstract void UpdateInstalledVersionsList();
    }

    /// <summary>
    /// Helper class for install path determination
    /// </summary>
    internal class InstallHelper
    {
        /// <summary>
        /// Determines whether the given drive is a fixed drive that can be installed to
        /// </summary>
        /// <returns>True if the drive is a fixed drive. False otherwise</returns>
        public static bool IsDriveValidForInstall(string drive)
        {
            // Any failure while building DriveInfo, such as a null or malformed name, is treated
            // as an invalid drive.
            try
            {
                var driveInfo = new DriveInfo(drive);
                // A drive letter that does not exist reports NoRootDirectory, so it is rejected as
                // well.
                return driveInfo.DriveType == DriveType.Fixed;
            }
            catch
            {
                // If we can't get a drive info, then it's not valid
                return false;
            }
        }
    }

    /// <summary>
    /// Represents an previously installed version entry
    /// </summary>
    [DataContract]
    public class PreviouslyInstalledVersion
    {
        /// <summary>
        /// Gets or sets the application id the installed version is for
        /// </summary>
        [DataMember]
        public short ApplicationId { get; set; }

        /// <summary>
        /// Gets or sets the known installed version for the app
        /// </summary>
        [DataMember]
        public string Version { get; set; }
    }

    /// <summary>
    /// Represents a list of installed versions
    /// </summary>
    public class PreviouslyInstalledVersionsList
    {
        /// <summary>
        /// Gets or sets the list of installed versions
        /// </summary>
        public System.Collections.Generic.List<PreviouslyInstalledVersion> InstalledVersions { get; set; }

        /// <summary>
        /// Gets a new list object with default values set
        /// </summary>
        /// <returns>Default list of installed versions</returns>
        public static PreviouslyInstalledVersionsList GetDefault()
        {
            // This starts with an empty list so callers can add entries without a null check.
            return new PreviouslyInstalledVersionsList
            {
                InstalledVersions = new System.Collections.Generic.List<PreviouslyInstalledVersion>()
            };
        }
    }

    /// <summary>
    /// Factory for running downloaded exes
    /// </summary>
    public class RunDownloadedExeFactory : AsyncObservableOperationBuilderBase<IDownloadedExeInfo, IDistributedOperationResult>
    {
        private readonly DistributedActionJob _job;

        /// <summary>
        /// Initializes a new instance of the <see cref="RunDownloadedExeFactory"/> class.
        /// </summary>
        /// <param name="job">Action job for this action instance</param>
        public RunDownloadedExeFactory(DistributedActionJob job)
        {
            _job = job ?? throw new ArgumentNullException(nameof(job));
        }

        /// <summary>
        /// Builds an instance of RunDownloadedExeAction from the given configuration
        /// </summary>
        /// <param name="configuration">Configuration of the exe to run</param>
        /// <returns>The built RunDownloadedExeAction instance</returns>
        public override IAsyncObservableOperationWithResult<IDistributedOperationResult> Build(IDownloadedExeInfo configuration)
        {
            // The process runner is chosen from the job's impersonation credential, so every exe
            // run by this job uses the same identity.
            return new RunExeAction(new DownloadedExeFileInfoProvider(configuration), RunExeActionHelper.GetProcessRunner(_job.ImpersonationCredential));
        }
    }

    /// <summary>
    /// Action to run an exe
    /// </summary>
    public class RunExeAction : AsyncObservableOperationBase<IDistributedOperationResult>
    {
        internal IExeFileInfoProvider ExeInfoProvider { get; private set; }

        readonly IProcessRunner _processRunner;

        public RunExeAction(IExeFileInfoProvider exeInfoProvider, IProcessRunner processRunner)
        {
            ExeInfoProvider = exeInfoProvider ?? throw new ArgumentNullException(nameof(exeInfoProvider));
            _processRunner = processRunner ?? throw new ArgumentNullException(nameof(processRunner));
        }

        public override async Task<IDistributedOperationResult> ExecuteAsync()
        {
            try
            {
                // Get installer
                IFileInfo installerFile = ExeInfoProvider.GetFileInfo();

                // Configure the installation with any arguments that were given at construction time.
                ProcessRunnerInput processInput = new ProcessRunnerInput(installerFile.FullName);
                // Parameters are joined with single spaces and nothing is quoted here. A value
                // containing spaces must already carry its own quotes.
                processInput.CommandArgs = string.Join(" ", ExeInfoProvider.GetAllParameters());
                // This decides which exit codes the runner treats as success.
                processInput.SuccessStatusCodes = ExeInfoProvider.SuccessStatusCodes;

                // Run the installer
                IProcessOutput output;
                using (SubscribeTo(_processRunner))
                {
                    output = await _processRunner.RunAsync(processInput);
                }

                DistributedActionStatus? status = null;
                // Status stays null when there is no mapping or the exit code is not in it. The
                // ContainsKey check avoids a KeyNotFoundException.
                if (ExeInfoProvider.StatusCodeToStatusMapping != null && ExeInfoProvider.StatusCodeToStatusMapping.ContainsKey(output.ExitCode))
                {
                    status = ExeInfoProvider.StatusCodeToStatusMapping[output.ExitCode];
                }

                OnVerbose($"Completed running {installerFile.Name}");

                return new DistributedOperationResult() { Status = status };
            }
            catch (Exception error)
            {
                // Every failure, including a missing file or a failed run, becomes an error event
                // and a result with no status. Nothing is rethrown.
                OnError(Knowledgebase.GetRunExeError(error, this));
                OnDebug(error);

                return new DistributedOperationResult();
            }
        }
    }

    /// <summary>
    /// Helper for running exes as part of an action - handles impersonation if required
    /// </summary>
    public static class RunExeActionHelper
    {
        /// <summary>
        /// Gets a process runner based on the given crendential to run an exe with
        /// </summary>
        /// <param name="impersonationCredential">Credential that will be used to run the exe (if Required)</param>
        /// <returns>Process runner instance to run exes</returns>
        public static IProcessRunner GetProcessRunner(JobCredential impersonationCredential)
        {
            // A job must always carry a credential object, even when no impersonation is needed.
            if (impersonationCredential == null)
            {
                throw new ArgumentNullException(nameof(impersonationCredential));
            }

            // no impersonation to do
            if (!impersonationCredential.IsRequired)
            {
                // Not required: the exe runs under the current process identity.
                return new ProcessRunner();
            }

            // this represents EDDA Service, don't do anything
            if (!impersonationCredential.IsSupplied)
            {
                // Required but not supplied: the impersonating runner is given a null credential.
                return new ImpersonatedProcessRunner(() => null, new ProcessRunner());
            }

            // impersonate
            return new ImpersonatedProcessRunner(new CredentialDecryptor(impersonationCredential.CredentialData).GetDecryptedCredential, new ProcessRunner());
        }

    }

    /// <summary>
    /// Factory builder for running local exes
    /// </summary>
    public class RunLocalExeFactory : AsyncObservableOperationBuilderBase<ILocalExeInfo, IDistributedOperationResult>
    {
        private readonly DistributedActionJob _job;

        /// <summary>
        /// Initializes a new instance of the <see cref="RunLocalExeFactory"/> class.
        /// </summary>
        /// <param name="job">Action job for this action instance</param>
        public RunLocalExeFactory(DistributedActionJob job)
        {
            _job = job ?? throw new ArgumentNullException(nameof(job));
        }

        /// <summary>
        /// Builds an instance of LocalRunAction from the given configuration
        /// </summary>
        /// <param name="configuration">Configuration of the exe to run</param>
        /// <returns>The built LocalRunAction instance</returns>
        public override IAsyncObservableOperationWithResult<IDistributedOperationResult> Build(ILocalExeInfo configuration)
        {
            // Uses the same runner selection as downloaded exes, so local and downloaded runs
            // share the job's identity rules.
            return new RunExeAction(new LocalExeFileInfoProvider(configuration), RunExeActionHelper.GetProcessRunner(_job.ImpersonationCredential));
        }
    }

    /// <summary>
    /// Data structure for easily passing around the results of verifying third party files
    /// </summary>
    class ThirdPartyVerifyResults
    {
        /// <summary>
        /// These values are set together through the constructor and can be reassigned later
        /// through the public setters.
        /// </summary>
        public IList<ThirdPartyFilePathActionInfo> ThirdPartyFilesToVerify { get; set; }
        public bool HasSecondaryPackage { get; set; }
        public long ThirdPartyFileSizeSum { get; set; }

        public ThirdPartyVerifyResults(IList<ThirdPartyFilePathActionInfo> thirdPartyFilesToVerify, bool hasSecondaryPackage, long thirdPartyFileSizeSum)
        {
            ThirdPartyFilesToVerify = thirdPartyFilesToVerify;
            HasSecondaryPackage = hasSecondaryPackage;
            ThirdPartyFileSizeSum = thirdPartyFileSizeSum;
        }
    }

    /// <summary>
    /// Worker class for executing WebView2 runtime installer
    /// </summary>
    public class WebView2InstallExeWorker : InstallExeWorker
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WebView2InstallExeWorker" /> class.
        /// </summary>
        /// <param name="job">The job passed from the service</param>
        /// <param name="distributedActionWorkerContext">Execution host context required for an action worker</param>
        public WebView2InstallExeWorker(DistributedActionJob job, IDistributedActionWorkerContext distributedActionWorkerContext)
            : base(job, distributedActionWorkerContext, ClientContextFactory.GetClientContext(), new InstallExeHelper(ClientContextFactory.GetClientContext(), new SystemFileSystemOperations().Json, new SystemFileSystemInfoFactory(), new WebView2ApplicationDriveProvider(new WebView2RegistryCheckHelper(new Epic.Release.Windows.RegistryKeyFactory(), new FileSystemPathOperations()))))
        {
        }

        /// <summary>
        /// Overrides the common interface DistributedWorkerBase run.
        /// </summary>
        /// <param name="token">Cancellation token.</param>
        /// <returns>A task</returns>
        protected override async Task<DistributedResult> RunInternalAsync(CancellationToken token)
        {
            DistributedResult result = await base.RunInternalAsync(token);

            // This replaces any DataString the base run produced with a JSON payload carrying the
            // package file id.
            result.DataString = (new EpicWebView2DeploymentResult() { PackageFileId = Data.PackageFileId }).ConvertToJson();

            return result;
        }
    }
}
