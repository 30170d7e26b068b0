/*
 * Installs or upgrades the Satellite on this machine as an ordered chain of steps run under the
 * alter-install lock. The steps prepare registry keys, copy the running program's folder into a
 * per-version folder, and set up security, Add/Remove Programs, the scheduled task and the
 * service. They then write version values, mark the install done, activate and check in with
 * Kuiper, and prune older version folders. Each step goes through the base class's error wrapper,
 * and a failing step ends the attempt. RunInternalAsync can run the chain a second time, and a
 * complete run finally switches to the service when the registry asks for it.
 */
using Epic.Release.Activation;
using Epic.Release.IO;
using Epic.Release.Service;
using Epic.Release.Threading.Global;
using Epic.Release.Versioning;
using Epic.Release.Distributed.ClientApi;
using Epic.Release.Distributed.Monitoring;
using Epic.Release.Distributed.RunContext;
using Epic.Release.Distributed.RunContext.Settings;
using Epic.Release.Distributed.Settings;
using Epic.Release.Distributed.WebRequests;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Reflection;
using Epic.Release.Deployment;
using Epic.Release.Distributed.ActionWorkers;
using Epic.Release.Distributed.Registry;
using Epic.Release.Distributed.Registration;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Install
{
    /// <summary>
    /// Perform tasks necessary in order to install or upgrade the Satellite on the own machine
    /// </summary>
    internal class InstallExecuter : AlterInstallExecuterBase
    {
        /// <summary>
        /// Bound the service stop in the first-attempt recovery and the service start in
        /// SwitchToServiceIfNeededAsync.
        /// </summary>
        private static readonly TimeSpan ServiceStartTimeout = TimeSpan.FromMinutes(1);
        private static readonly TimeSpan ServiceStopTimeout = TimeSpan.FromMinutes(1);
        /// <summary>
        /// Used only when the service has to be created; an existing service keeps whatever
        /// description it has.
        /// </summary>
        private static readonly string ServiceDescription = "Maintains Epic software via Kuiper";

        private readonly IInstallExecuterInput _input;
        /// <summary>
        /// Four-part version text that names the version folder, the Version registry value and the
        /// Add/Remove Programs display version.
        /// </summary>
        private readonly string _displayVersion;
        private readonly DataAccessor<ImageInfo> _imageInfoAccessor;
        private readonly IInstallationStatusHelper _installationStatusHelper;
        private readonly IRegistrySetupHelper _registrySetupHelper;
        private readonly IWriteTelemetryAgentDataDirectoryHelper _writeTelemetryAgentDataDirectoryHelper;

        /// <summary>
        /// Gets a human-readable detail of what this unit is attempting to do.
        /// </summary>
        public override string ActionDescription
        {
            get
            {
                return $"installing Epic Satellite version {_displayVersion}";
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public InstallExecuter(IInstallExecuterInput input)
            : this(input, ClientContextFactory.GetClientContext()) {}

        /// <summary>
        /// Constructor
        /// </summary>
        private InstallExecuter(IInstallExecuterInput input, IClientContext clientContext)
            : this(input, clientContext,
                   ImageInfo.GetDataAccessor(clientContext.RegistryModule),
                   new InstallationStatusHelper(clientContext.RegistryModule),
                   new RegistrySetupHelper(clientContext.RegistryModule),
                   new WriteTelemetryAgentDataDirectoryHelper(clientContext.RegistryModule))
        {

        }

        /// <summary>
        /// Constructor intended for testing only
        /// </summary>
        internal InstallExecuter(
              IInstallExecuterInput input
            , IClientContext clientContext
            , DataAccessor<ImageInfo> imageInfoAccessor
            , InstallationStatusHelper installationStatusHelper
            , IRegistrySetupHelper registrySetupHelper
            , IWriteTelemetryAgentDataDirectoryHelper writeTelemetryAgentDataDirectoryHelper
            )
            : base(clientContext)
        {
            // The public constructor gets the client context from ClientContextFactory, and the
            // private one builds every helper on that context's RegistryModule; this constructor
            // only rejects null collaborators.
            _input = input ?? throw new ArgumentNullException(nameof(input));
            // Version.ToString(4) throws ArgumentException for a version with fewer than four
            // parts, such as new Version(1, 2), so such input fails here.
            _displayVersion = _input.Version.ToString(4);
            _imageInfoAccessor = imageInfoAccessor ?? throw new ArgumentNullException(nameof(imageInfoAccessor));
            _installationStatusHelper = installationStatusHelper ?? throw new ArgumentNullException(nameof(installationStatusHelper));
            _registrySetupHelper = registrySetupHelper ?? throw new ArgumentNullException(nameof(registrySetupHelper));
            _writeTelemetryAgentDataDirectoryHelper = writeTelemetryAgentDataDirectoryHelper ?? throw new ArgumentNullException(nameof(writeTelemetryAgentDataDirectoryHelper));
        }

        /// <summary>
        /// Using a semaphore, determine if the operation can continue, or if an upgrade, install, or uninstall is already occurring
        /// If so, throw an exception
        /// Otherwise, grab the semaphore while doing the install/upgrade, then release it
        /// </summary>
        protected internal override async Task RunInternalAsync()
        {
            // At most two attempts are made, and the loop repeats only while StatusCode is not
            // Success after an attempt.
            var attempt = 0;
            do
            {
                attempt++;
                //clear the result before performing the install so we don't keep a failed result until it is complete
                StatusCode = DistributedStatusCode.Success;
                try
                {
                    await PerformInstallAsync();
                }
                catch (ObtainSynchronizerException)
                {
                    // Lock contention is rethrown with an install-specific message, so it leaves
                    // the loop at once with no retry and no service revert.
                    throw new ObtainSynchronizerException("Cannot alter install: Satellite is currently being installed, upgraded, or uninstalled.");
                }
                catch (Exception ex)
                {
                    // Any other exception is logged but not rethrown, so the caller learns the
                    // outcome only through StatusCode and the raised events.
                    OnDebug(ex);
                    OnError(new ErrorData(ex));

                    // Only after the first failure, the scheduled task is re-enabled and the
                    // service stopped, so the machine is back on the scheduled task before any
                    // retry. Problems here become warnings.
                    if (attempt == 1)
                    {
                        try
                        {
                            await ClientContext.RunContextControllers.ScheduledTaskController.EnableAsync();
                            RunContextHelper.StopServiceAndWaitForStatus(
                                ClientContext.RunContextControllers.ServiceController,
                                ServiceStopTimeout);
                        }
                        catch (Exception stopServiceEx)
                        {
                            OnWarning($"Could not ensure the Satellite service was stopped and was reverted to a scheduled task for next installation attempt: {stopServiceEx.Message}");
                            OnDebug(stopServiceEx);
                        }
                    }
                }
            } while (!StatusCode.Equals(DistributedStatusCode.Success) && attempt < 2);
        }

        internal async Task PerformInstallAsync()
        {
            // Every step through old-version cleanup holds the AlterInstallSemaphore, which each
            // early return also releases; an early return ends the method, so the service switch
            // below is skipped.
            using (await AlterInstallSemaphore.GetLockAsync())
            {
                // The old path must be captured now, because SetNewVersionRegistryValues later
                // overwrites the Path value with the new install file.
                var alreadyInstalled = IsAgentAlreadyInstalled();
                string oldExePath = null;
                if (alreadyInstalled)
                {
                    oldExePath = GetCurrentInstallPath();
                }

                // Only the running file's name is reused: the install file becomes
                // <parent>\<displayVersion>\<name>, e.g. <parent>\2016.1.5.0\app.exe.
                IFileInfo runningFile = GetRunningFileLocation();
                IDirectoryInfo installParentDir = GetInstallDir(alreadyInstalled);
                IFileInfo installFile = GetInstallFile(installParentDir, runningFile);
                // On a fresh install the five encrypted values are reset to empty and
                // InstallCompleted to 0; on an upgrade only blank or unreadable ones are filled.
                if (!RunInstallStepWithErrorHandling(DistributedStatusCode.PrepareRegistryError,
                    "Failed creating the parent registry key and setting security.",
                    () =>
                    {
                        _registrySetupHelper.EnsureRegistryBaseKeysExistWithNeededSecurity();
                        SetUpEmptyInstallationRegistryKeysIfNoValueOrUnreadable(alreadyInstalled);
                    }
                )) { return; }

                if (!RunInstallStepWithErrorHandling(DistributedStatusCode.CopyInstallFilesError,
                    "Installation of files failed.",
                    () =>
                    {
                        // The whole folder of the running executable is copied, so every file
                        // beside it lands in the new version folder.
                        CheckNotInstallingToSubdirectory(runningFile, installParentDir);
                        CopyAll(runningFile.Directory, installFile.Directory);
                    }
                )) { return; }

                using (SubscribeTo(_installationStatusHelper))
                {
                    // Set before the security, task, service and registry steps and cleared only
                    // after they all succeed, so any failure among them leaves the flag set.
                    _installationStatusHelper.SetInstallationFlag(InstallationStatus.IncompleteInstallFailsafeEngaged);
                }

                // DoInitialSetup inside this step checks the SecurityKeysCreated flag, so a retry
                // reuses keys instead of generating new ones.
                if (!await RunInstallStepWithErrorHandlingAsync(DistributedStatusCode.SetUpSecurityInformationError,
                    "Failed to set up security information in the registry.",
                    async () => { await SetUpSecurityInfoAsync(); }
                )) { return; }

                if (!RunInstallStepWithErrorHandling(DistributedStatusCode.CreateAddRemoveProgramsError,
                    "Failed to create add/remove programs.",
                    () => { CreateAddRemoveProgram(installFile); }
                )) { return; }

                // The task is deleted and recreated on every install so that it points at the new
                // version's file.
                if (!await RunInstallStepWithErrorHandlingAsync(DistributedStatusCode.SetUpScheduledTaskError,
                    "Failed to create new scheduled task.",
                    async () => { await SetUpScheduledTaskAsync(installFile); }
                )) { return; }

                // This step ends by switching the run context to the scheduled task; moving to the
                // service happens only in SwitchToServiceIfNeededAsync.
                if (!await RunInstallStepWithErrorHandlingAsync(DistributedStatusCode.SetUpServiceError,
                    "Failed to set up service.",
                    async () => { await SetUpServiceAsync(installFile); }
                )) { return; }

                // Writes Path, version and run-type values and creates the ProgramData folder on
                // the install drive.
                if (!RunInstallStepWithErrorHandling(DistributedStatusCode.CreateRegistryInformationError,
                    "Failed creating the registry information.",
                    () => { SetNewVersionRegistryValues(installFile); }
                )) { return; }

                if (!RunInstallStepWithErrorHandling(DistributedStatusCode.ReadInformationInRegistryError,
                    "Failed to read information in the registry.",
                    () => { ReadRegistryValues(); }
                )) { return; }

                using (SubscribeTo(_installationStatusHelper))
                {
                    // Installed is set before activation, so a later activation or authentication
                    // failure still makes IsAgentAlreadyInstalled return true on the next run.
                    _installationStatusHelper.SetInstallationFlag(InstallationStatus.Installed);
                    _installationStatusHelper.ClearInstallationFlag(InstallationStatus.IncompleteInstallFailsafeEngaged);
                }

                // Activation registers only when RegistrationModule says it is needed; otherwise
                // it warns and the step still succeeds.
                if (!await RunInstallStepWithErrorHandlingAsync(DistributedStatusCode.ActivateWithServerError,
                    "Failed to activate with Kuiper.",
                    async () => { await ActivateWithServerAsync(); }
                )) { return; }

                if (!await RunInstallStepWithErrorHandlingAsync(DistributedStatusCode.AuthenticateWithServerError,
                    "Failed to authenticate with Kuiper.",
                    async () => { await AuthenticateWithServerAsync(); }
                )) { return; }

                // Reached only after every earlier step returned true; the current StatusCode is
                // stored in the registry.
                if (!RunInstallStepWithErrorHandling(DistributedStatusCode.WriteSuccessError,
                    "Failed to write that installation completed successfully.",
                    () => { SetInstallRegistryResult(StatusCode); }
                )) { return; }

                // A fresh install leaves oldExePath null, so cleanup runs only for upgrades that
                // had a recorded Path.
                if (!string.IsNullOrWhiteSpace(oldExePath))
                {
                    CleanupOldVersion(new FileInfoAdapter(oldExePath).Directory, installFile.Directory);
                }
            }

            // Runs after the lock is released and only when every step above succeeded.
            await SwitchToServiceIfNeededAsync();
        }

        internal virtual string GetCurrentInstallPath()
        {
            // The Path value holds the full path of the installed executable, as written by
            // SetNewVersionRegistryValues.
            return ClientContext.RegistryModule.ReadValue<string>("Path");
        }

        private IDirectoryInfo GetCurrentInstallDir()
        {
            try
            {
                var currentInstallFile = GetCurrentInstallPath();
                // The last two segments, file name and version folder, are dropped. Example:
                // C:\P\Sat\2016.1.5.0\app.exe splits into five parts, and GetRange(0, 3) joins
                // back to C:\P\Sat. A null Path or one with fewer than two parts fails and is
                // rethrown with the message below.
                List<string> installDirs = currentInstallFile.Split('\\').ToList();

                return new DirectoryInfoAdapter(String.Join(@"\", installDirs.GetRange(0, installDirs.Count - 2).ToArray()));
            }
            catch(Exception e)
            {
                throw new Exception("Unable to get current install directory.", e);
            }
        }

        private IDirectoryInfo GetDefaultDir()
        {
            // On a 64-bit OS the default folder sits under Program Files (x86), otherwise under
            // Program Files.
            if (Environment.Is64BitOperatingSystem)
            {
                return new DirectoryInfoAdapter(
                    FileSystemOperations.CombinePath(
                        Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86),
                        Globals.DefaultDirectory));
            }
            return new DirectoryInfoAdapter(
                FileSystemOperations.CombinePath(
                    Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                    Globals.DefaultDirectory));
        }

        private string ReplaceDriveOfPath(System.IO.DriveInfo drive, string path)
        {
            // Everything after the drive root is kept and placed under the given drive. Example:
            // drive D:\ and C:\Program Files (x86)\X give colonIndex 1 and Substring(3) "Program
            // Files (x86)\X", hence D:\Program Files (x86)\X. The +2 skips the colon and the
            // backslash after it.
            var colonIndex = path.IndexOf(':');
            if (colonIndex < 0)
            {
                throw new InvalidDataException($"Error creating install path. The following path is not valid: {path}");
            }
            return FileSystemOperations.CombinePath(drive.Name, path.Substring(colonIndex + 2));
        }

        internal virtual bool IsAgentAlreadyInstalled()
        {
            // The Installed flag is checked first, and the registry module's own check is the
            // fallback.
            using (SubscribeTo(_installationStatusHelper))
            {
                if (_installationStatusHelper.IsInstallationFlagSet(InstallationStatus.Installed))
                {
                    return true;
                }
            }

            return ClientContext.RegistryModule.AgentIsAlreadyInstalled();
        }

        internal virtual IFileInfo GetRunningFileLocation()
        {
            // The entry assembly's folder is the source of the file copy.
            return new FileInfoAdapter(Assembly.GetEntryAssembly().Location);
        }

        internal virtual IDirectoryInfo GetInstallDir(bool alreadyInstalled)
        {
            // Without a requested drive an upgrade keeps its current parent folder and a fresh
            // install uses the default. With a drive, the default folder is moved onto that drive,
            // even for an existing install elsewhere.
            if (_input.Drive == null)
            {
                return alreadyInstalled ? GetCurrentInstallDir() : GetDefaultDir();
            }

            return new DirectoryInfoAdapter(ReplaceDriveOfPath(_input.Drive, GetDefaultDir().FullName));
        }

        internal virtual IFileInfo GetInstallFile(IDirectoryInfo installParentDir, IFileInfo runningFile)
        {
            return new FileInfoAdapter(FileSystemOperations.CombinePath(installParentDir.FullName,
                                                                _displayVersion, runningFile.Name));
        }

        internal virtual void CheckNotInstallingToSubdirectory(IFileInfo runningFile, IDirectoryInfo installParentDir)
        {
            // A substring test on full path text: running from C:\X and installing to C:\X\Y
            // throws.
            if (installParentDir.FullName.Contains(runningFile.DirectoryName))
                throw new Epic.Release.Distributed.ActionWorkers.InstallationException(
                    "Cannot install into a subdirectory of the installing location.");
        }

        internal virtual void CopyAll(IDirectoryInfo source, IDirectoryInfo destination)
        {
            string errorMessage;

            // Copy problems come back as a message rather than an exception; any non-empty message
            // is thrown so that the copy step fails.
            FileSystemOperations.RobustDirectoryCopy(source.FullName, destination.FullName, true, out errorMessage);
            if (!string.IsNullOrEmpty(errorMessage))
            {
                throw new System.Exception(errorMessage);
            }
        }

        private DriveInfo GetDrive(IFileInfo file)
        {
            return new DriveInfo(file.FullName.Split(new[] { ':' }, 1)[0]);
        }

        private void ConvertEmptyStringToEncryptedByteArr(string keyName)
        {
            // A failed read is swallowed and treated like a missing value.
            string oldValue = null;
            try
            {
                oldValue = ClientContext.RegistryModule.ReadValue<object>(keyName)?.ToString();
            }
            catch { }

            // Handles null(no key value of type string), empty string, or other types
            if (string.IsNullOrWhiteSpace(oldValue))
            {
                // Only blank values are replaced; a non-blank value from the previous install is
                // kept.
                ClientContext.RegistryModule.SetEncryptedValue(keyName, string.Empty);
            }
        }

        internal virtual void SetNewVersionRegistryValues(IFileInfo installFile)
        {
            // Path below is what the next install reads to find the old version folder.
            // SvnRevision is deleted, SourceRevision is written (empty when the input has none)
            // and SettingDownloaded is reset to 0.
            ClientContext.RegistryModule.SetValue("Version", _displayVersion);
            ClientContext.RegistryModule.DeleteValue("SvnRevision");
            ClientContext.RegistryModule.SetValue("SourceRevision", _input.SourceRevision ?? string.Empty);
            ClientContext.RegistryModule.SetValue("Path", installFile.FullName);
            ClientContext.RegistryModule.SetValue("SettingDownloaded", 0);
            // SupportedVersions is written under the API key opened beneath the base key, and both
            // keys are disposed right after.
            using (var baseKey = ClientContext.RegistryModule.OpenBaseKey())
            using (var apiKey = ClientContext.RegistryModule.OpenApiKeyReadWrite(baseKey))
            apiKey.SetValue("SupportedVersions", "2");
            using (SubscribeTo(_writeTelemetryAgentDataDirectoryHelper))
            {
                _writeTelemetryAgentDataDirectoryHelper.WriteTelemetryAgentDataDirectoryToRegistry();
            }

            // The run type is written only when the input carries one; otherwise the stored one
            // remains and still drives SwitchToServiceIfNeededAsync.
            if (_input.RunType != null)
            {
                ClientContext.RegistryModule.SetRunType(_input.RunType.Value);
            }

            // The ProgramData folder moves onto the install file's drive: installing to D: gives
            // D:\ProgramData\<default dir>. CreateDirectory leaves an existing folder as it is.
            var programDataPath = ReplaceDriveOfPath(GetDrive(installFile), FileSystemOperations.CombinePath(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Globals.DefaultDirectory));
            System.IO.Directory.CreateDirectory(programDataPath);
            ClientContext.RegistryModule.SetValue("ProgramDataPath", programDataPath);
        }

        private void SetUpEmptyInstallationRegistryKeysIfNoValueOrUnreadable(bool alreadyInstalled)
        {
            if (!alreadyInstalled)
            {
                ClientContext.RegistryModule.SetEncryptedValue("ActivationKey", string.Empty);
                ClientContext.RegistryModule.SetEncryptedValue("KuiperInternalURLs", string.Empty);
                ClientContext.RegistryModule.SetEncryptedValue("KuiperExternalURLs", string.Empty);
                ClientContext.RegistryModule.SetEncryptedValue("KuiperNewInternalURLs", string.Empty);
                ClientContext.RegistryModule.SetEncryptedValue("KuiperNewExternalURLs", string.Empty);
                ClientContext.RegistryModule.SetValue("InstallCompleted", 0);
            }
            else
            {
                ConvertEmptyStringToEncryptedByteArr("ActivationKey");
                ConvertEmptyStringToEncryptedByteArr("KuiperInternalURLs");
                ConvertEmptyStringToEncryptedByteArr("KuiperExternalURLs");
                ConvertEmptyStringToEncryptedByteArr("KuiperNewInternalURLs");
                ConvertEmptyStringToEncryptedByteArr("KuiperNewExternalURLs");
            }
        }

        internal virtual async Task SetUpSecurityInfoAsync()
        {
            // Initial key setup has to happen before DoInstalledSetup stores the input's
            // activation key and public key.
            DoInitialSetup();

            ClientContext.SecurityModule.DoInstalledSetup(_input.ActivationKey, _input.EcsmPublicKey);

            if (_input.EcsmUrl != null)
            {
                // The single URL is passed as both URL lists.
                var ecsmUrls = new List<Uri>() { _input.EcsmUrl };
                await ClientContext.WebRequestRunner.UpdateUrlsIfNewAsync(ecsmUrls, ecsmUrls);
            }
        }

        internal virtual void DoInitialSetup()
        {
            // Check that the install flag has not been set. If it has, (re)use the existing keys.
            // NOTE: This is currently a bad check, but the best we have. By the time we got here, we know
            // that this is supposed to be the first install, however there may have been erroneous values
            // already stored in the registry.
            using (SubscribeTo(_installationStatusHelper))
            {
                if (_installationStatusHelper.IsInstallationFlagSet(InstallationStatus.SecurityKeysCreated))
                {
                    return;
                }
            }

            // Agent is already installed, simply return.
            if (ClientContext.RegistryModule.AgentIsAlreadyInstalled())
            {
                using (SubscribeTo(_installationStatusHelper))
                {
                    // Set security key flag will allow us to set the security again on retry.
                    _installationStatusHelper.SetInstallationFlag(InstallationStatus.SecurityKeysCreated);
                }
                return;
            }

            // Agent is not already installed, so continue with installing. First, run through security
            // info and initial setup of registry security information.
            ClientContext.SecurityModule.DoInitialSetup();
            // The flag is set only after SecurityModule.DoInitialSetup returns, so a throw there
            // leaves it unset and a retry runs the setup again.
            using (SubscribeTo(_installationStatusHelper))
            {
                // Indicate that initial setup has been done -- makes subsequent reruns more reliable.
                _installationStatusHelper.SetInstallationFlag(InstallationStatus.SecurityKeysCreated);
            }
        }

        internal virtual void CreateAddRemoveProgram(IFileInfo installFile)
        {
            // The size counts every file under the parent of the version folder, so all kept
            // versions are included. Dividing by 1024 gives kilobytes: 3,145,728 bytes becomes
            // 3072.
            double estimatedSize = 0;
            if (installFile.Directory.Parent.Exists)
            {
                foreach (var file in installFile.Directory.Parent.EnumerateFiles("*", SearchOption.AllDirectories))
                {
                    estimatedSize += file.Length;
                }
            }

            // Uninstalling runs the installed executable with the InstallFlags X and D switches.
            string uninstallString = $"{installFile.FullName} /{InstallFlags.X} /{InstallFlags.D}";
            var registrySubKey = FileSystemOperations.CombinePath(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall", "Satellite");

            // CreateSubKey opens the key when it already exists, so a reinstall overwrites the
            // same Satellite entry.
            using (var baseKey = ClientContext.RegistryModule.OpenBaseKeyWithMachineBitness())
            using (var addRemoveSubKey = baseKey.CreateSubKey(registrySubKey))
            {
                if (addRemoveSubKey != null)
                {
                    addRemoveSubKey.SetValue("DisplayVersion", _displayVersion, RegistryValueKind.String);
                    addRemoveSubKey.SetValue("DisplayName", "Epic Satellite", RegistryValueKind.String);
                    addRemoveSubKey.SetValue("EstimatedSize", estimatedSize / 1024, RegistryValueKind.DWord);
                    addRemoveSubKey.SetValue("UninstallString", uninstallString, RegistryValueKind.String);
                    addRemoveSubKey.SetValue("Publisher", "Epic Systems Corporation", RegistryValueKind.String);
                }
            }
        }

        internal virtual void ReadRegistryValues()
        {
            ClientContext.RegistryModule.ReadFromRegistry();
        }

        internal virtual async Task SetUpScheduledTaskAsync(IFileInfo installFile)
        {
            // Delete the task first if it exists to complete the scheduled task run
            if (await ClientContext.RunContextControllers.ScheduledTaskController.ExistsAsync())
            {
                await ClientContext.RunContextControllers.ScheduledTaskController.DeleteAsync();
            }
            // The task is created against the new version's install file.
            await ClientContext.RunContextControllers.ScheduledTaskController.CreateAsync(installFile);
        }

        internal virtual async Task SetUpServiceAsync(IFileInfo installFile)
        {
            // The service binary is expected in the same version folder as the install file.
            var serviceBinaryInfo = new FileInfo(FileSystemOperations.CombinePath(installFile.DirectoryName, "EpicSvcMaster.exe"));

            // An existing service only has its binary path repointed, with the argument
            // EpicSatellite; otherwise the service is created.
            if (ClientContext.RunContextControllers.ServiceController.Exists)
            {
                ClientContext.RunContextControllers.ServiceController.UpdateBinPath(
                    serviceBinaryInfo,
                    new[] { "EpicSatellite" });
            }
            else
            {
                ClientContext.RunContextControllers.ServiceController.Create(
                    serviceBinaryInfo,
                    ServiceDescription);
            }

            // Failure actions are applied in both cases before the run context is switched to the
            // scheduled task.
            SetServiceFailureActions(ClientContext.RunContextControllers.ServiceController);

            await RunContextHelper.SwitchToScheduledTaskAsync(ClientContext.RunContextControllers);
        }

        /// <remarks>
        /// The service uses its built-in failover mechanism to get the agent back up in the event of a crash, so
        /// use this API to configure that failover so that it immediately restarts it.
        /// </remarks>
        internal static void SetServiceFailureActions(IExtendedServiceController serviceController)
        {
            // The failure actions are written only when they are missing or differ from the
            // expected ones.
            var expectedServiceFailureActionSettings = GetExpectedServiceFailureActionSettings();
            var actualServiceFailureActionSettings = serviceController.GetFailureActions();

            if (ShouldUpdateServiceFailureActionSettings(expectedServiceFailureActionSettings,
                actualServiceFailureActionSettings))
            {
                serviceController.UpdateFailureActions(expectedServiceFailureActionSettings);
            }
        }

        private static ServiceFailureActionSettings GetExpectedServiceFailureActionSettings()
        {
            // Every failure level restarts the service after one minute.
            return new ServiceFailureActionSettings
                   {
                       FirstFailureAction = new ServiceFailureAction(
                           ServiceFailureActionType.Restart,
                           TimeSpan.FromMinutes(1)),

                       SecondFailureAction = new ServiceFailureAction(
                           ServiceFailureActionType.Restart,
                           TimeSpan.FromMinutes(1)),

                       SubsequentFailureAction = new ServiceFailureAction(
                           ServiceFailureActionType.Restart,
                           TimeSpan.FromMinutes(1))
                   };
        }

        private static bool ShouldUpdateServiceFailureActionSettings(
            ServiceFailureActionSettings expectedServiceFailureActionSettings,
            ServiceFailureActionSettings actualServiceFailureActionSettings)
        {
            // Some services might not have a failure action. Actually making the updating call is
            // necessary in this case because there is no alternative, programmatic way of forcing
            // the SCM to create the settings.
            if (actualServiceFailureActionSettings == null)
            {
                return true;
            }

            // if not all the action settings are an exact match, then set the settings
            return !Equals(actualServiceFailureActionSettings.FirstFailureAction,
                    expectedServiceFailureActionSettings.FirstFailureAction)
                   ||
                   !Equals(actualServiceFailureActionSettings.SecondFailureAction,
                    expectedServiceFailureActionSettings.SecondFailureAction)
                   ||
                   !Equals(actualServiceFailureActionSettings.SubsequentFailureAction,
                    expectedServiceFailureActionSettings.SubsequentFailureAction);
        }

        internal virtual async Task ActivateWithServerAsync()
        {
            if (RegistrationModule.IsRegistrationNeeded(ClientContext))
            {
                // registration module doesn't eat exceptions, so we need to save the image info first to make sure we're persisting it before any exception
                if (_input.ImageType != default(MachineImageType))
                {
                    // Image info is saved only when the input names a non-default image type.
                    var imageInfo = new ImageInfo(_input.ImageType);
                    _imageInfoAccessor.Save(imageInfo);
                }

                // The requested machine GUID is stored through the same registry module before
                // registration runs.
                ClientContext.RegistryModule.SetRequestedMachineGuid(_input.MachineGuid);
                OnVerbose("Activating Satellite with Kuiper.");
                var registrationModule = new RegistrationModule(ClientContext, _input.PersistentHostname);
                // registration module handles its own automation and error handling
                await registrationModule.RunAsync();
            }
            else
            {
                OnWarning("Skipping activation because it was already performed for this machine. If you want to activate this machine as a new instance in Kuiper, uninstall Satellite from this machine, and then install it using a new activation key.");
            }
        }

        internal virtual async Task AuthenticateWithServerAsync()
        {
            OnVerbose("Verifying Satellite can communicate with Kuiper.");
            // A ping failure propagates and fails the authentication step; only the success report
            // is tolerant.
            await PingAsync();

            OnVerbose("Successfully communicated with Kuiper. Marking any outstanding Satellite installation successful in Kuiper.");
            // Once the installation has succeeded, attempt to communicate the success to the server, but don't fail the
            // local install if doing so fails.
            await TryReportSuccessAsync();
        }

        internal virtual async Task PingAsync()
        {
            var requestTask = new PingAuthenticated();
            await ClientContext.WebRequestRunner.ExecuteWebRequest(requestTask);
        }

        private async Task TryReportSuccessAsync()
        {
            try
            {
                // Reports the input's version; any error becomes a warning and is swallowed.
                var reportSuccessTask = new ReportAgentInstallSuccess(new ReportAgentInstallSuccessRequest {NewAgentVersion = _input.Version});
                await ClientContext.WebRequestRunner.ExecuteWebRequest(reportSuccessTask);
            }
            catch (Exception ex)
            {
                OnWarning($"Failed to report successful installation to Kuiper: {ex.Message}");
            }
        }

        internal virtual void CleanupOldVersion(IDirectoryInfo oldDir, IDirectoryInfo newDir)
        {
            try
            {
                // When the old and new version folders are the same, as on a reinstall of one
                // version, nothing is deleted.
                if (oldDir.FullName.Equals(newDir.FullName, StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }

                var parentDirectory = oldDir.Parent;
                if (parentDirectory != null)
                {
                    // Every sibling folder except the old and new version folders is deleted
                    // recursively. Example: the parent holds 1.0, 1.1 and 1.2, old is 1.1 and new
                    // is 1.2, so only 1.0 goes and one earlier version stays. The first failure
                    // stops the loop and becomes a warning.
                    foreach (var directory in parentDirectory.EnumerateDirectories())
                    {
                        if (!directory.FullName.Equals(oldDir.FullName, StringComparison.OrdinalIgnoreCase)
                            && !directory.FullName.Equals(newDir.FullName, StringComparison.OrdinalIgnoreCase))
                        {
                            directory.Delete(true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OnWarning($"Issues while cleaning up old version: {ex.Message}");
            }
        }

        internal virtual async Task SwitchToServiceIfNeededAsync()
        {
            // The run type read here was updated by SetNewVersionRegistryValues when the input
            // gave one.
            var runType = ClientContext.RegistryModule.ReadRunType();

            if (runType == RunType.Service)
            {
                var serviceController = ClientContext.RunContextControllers.ServiceController;
                try
                {
                    // The service is stopped before switching; any failure here is only a warning
                    // and does not undo the install.
                    RunContextHelper.StopService(serviceController);

                    await RunContextHelper.SwitchToServiceAsync(
                        ClientContext.RunContextControllers,
                        ServiceStartTimeout);
                }
                catch (Exception ex)
                {
                    OnWarning($"Could not switch Satellite to running as a service: {ex.Message}");
                }
            }
        }
    }
}
