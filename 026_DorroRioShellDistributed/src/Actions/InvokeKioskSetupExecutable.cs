/*
 * Runs a kiosk setup executable whose folder is found through a 64-bit machine-wide uninstall
 * registry key. Execute first asks TryGetKioskSetupExecutableDirectory for a folder built from the
 * key's install location and version; if that fails, the model decides whether the failure is
 * reported as an error or a warning. Otherwise it checks that the executable exists and runs it
 * through the process runner with the model's arguments, a 180-second timeout and the setup folder
 * as working directory. Registry, process and file-system access are injected, so tests can
 * replace all three.
 */
using System;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Threading.Processes;
using Epic.Release.Windows;
using Microsoft.Win32;


namespace DorroRio.Shell.Distributed.Actions
{
    public class InvokeKioskSetupExecutable : ObservableOperationBase

    {
        /// <summary>
        /// Read through the 64-bit registry view, so a 32-bit process still sees the native entry
        /// under HKEY_LOCAL_MACHINE rather than the WOW6432Node copy.
        /// </summary>
        private const string HyperdriveRegistryPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\Hyperdrive";
        private const string HyperdriveInstallLocationSubNode = "InstallLocation";
        // These have switched throughout the versions we've had, so we check for both.
        private const string HyperdriveActiveVersionSubNode = "ActiveVersion";
        /// <summary>
        /// Used only when ActiveVersion is missing or whitespace; see
        /// TryGetKioskSetupExecutableDirectory.
        /// </summary>
        private const string HyperdriveDisplayVersionSubNode = "DisplayVersion";

        private const string KioskSetupExeName = "KioskSetup.exe";
        private const string HyperdriveFolderName = "Hyperdrive";

        private readonly RegistryKeyFactory _registryKeyFactory;
        private readonly IProcessRunner  _processRunner;
        private readonly InvokeKioskSetupExecutableModel _model;
        private readonly IFileSystemInfoFactory _fileSystemInfoFactory;

        /// <summary>
        /// Convenience constructor used by the factory; it wires in the real registry, process and
        /// file-system implementations.
        /// </summary>
        public InvokeKioskSetupExecutable(InvokeKioskSetupExecutableModel model) : this(model, new RegistryKeyFactory(),
            new ProcessRunner(), new SystemFileSystemInfoFactory())
        {
        }

        /// <summary>
        /// All four dependencies are required; a null one throws at construction rather than
        /// failing later inside Execute.
        /// </summary>
        public InvokeKioskSetupExecutable(InvokeKioskSetupExecutableModel model, RegistryKeyFactory registryKeyFactory,
            IProcessRunner processRunner, IFileSystemInfoFactory fileSystemInfoFactory)
        {
            _model = model ?? throw new ArgumentNullException(nameof(model));
            _processRunner = processRunner ?? throw new ArgumentNullException(nameof(processRunner));
            _registryKeyFactory = registryKeyFactory ?? throw new ArgumentNullException(nameof(registryKeyFactory));
            _fileSystemInfoFactory = fileSystemInfoFactory ?? throw new ArgumentNullException(nameof(fileSystemInfoFactory));
        }

        /// <inheritdoc />
        public override void Execute()
        {
            // A failed lookup is reported in both branches and stops the operation.
            // FailIfRegistryKeyMissing only picks the severity, so when it is false the action
            // ends with a warning and runs nothing.
            if (!TryGetKioskSetupExecutableDirectory(out var kioskSetupDirectory))
            {
                var error = Knowledgebase.GetCouldNotFindKioskSetupExecutableError(this);
                if (_model.FailIfRegistryKeyMissing)
                {
                    OnError(error);
                }
                else
                {
                    OnWarning(error);
                }
                return;
            }

            // Example: install location C:\Apps and version 10.1 give C:\Apps\10.1\ followed by
            // HyperdriveFolderName and then KioskSetup.exe.
            var kioskSetupPath = FileSystemOperations.CombinePath(kioskSetupDirectory, KioskSetupExeName);

            OnVerbose($"Resolved Kiosk setup executable path to {kioskSetupPath}");

            // Unlike a missing registry entry, a missing file is reported as an error whatever
            // FailIfRegistryKeyMissing says.
            if (_fileSystemInfoFactory.GetFile(kioskSetupPath).Exists)
            {
                // The subscription covers only the process run and is disposed even if Run throws.
                using (SubscribeTo(_processRunner))
                {
                    try
                    {
                        // The timeout is fixed at 180 seconds and cannot be set from the model.
                        // The working directory is the setup folder, so relative paths used by the
                        // executable resolve there.
                        var input = new ProcessRunnerInput(kioskSetupPath)
                        {
                            CommandArgs = _model.CommandLineArguments,
                            Timeout = TimeSpan.FromSeconds(180),
                            WorkingDirectoryPath = kioskSetupDirectory
                        };
                        _processRunner.Run(input);
                    }
                    catch (StatusCodeException ex)
                    {
                        // Only StatusCodeException is turned into a reported error; any other
                        // exception from Run propagates out of Execute.
                        OnError(Knowledgebase.GetInvokeKioskSetupExecutableError(ex, this));
                    }
                }
            }
            else
            {
                OnVerbose($"The resolved Kiosk setup executable path {kioskSetupPath} does not exist.");
                OnError(Knowledgebase.GetCouldNotFindKioskSetupExecutableError(this));
            }
        }

        /// <summary>
        /// Returns false with a null path at the first missing piece: the key, the install
        /// location, or both version values. Each case logs its own verbose message, and the caller
        /// reports the failure.
        /// </summary>
        private bool TryGetKioskSetupExecutableDirectory(out string directoryPath)
        {
            var registryKeyLocation = new RegistryKeyLocation
            {
                Hive = RegistryHive.LocalMachine,
                View = RegistryView.Registry64,
                Path = HyperdriveRegistryPath,
            };

            // A null result means the key could not be opened; the using block disposes an opened
            // key on every return path.
            using (var hyperdriveInfo = _registryKeyFactory.OpenKeyReadOnly(registryKeyLocation))
            {
                if (hyperdriveInfo == null)
                {
                    OnVerbose($@"Failed to open the Hyperdrive registry key located at {HyperdriveRegistryPath}");
                    directoryPath = null;
                    return false;
                }

                // Values are converted with ToString, so non-string registry types are accepted;
                // an absent value becomes null through ?. and counts as unset.
                var installLocation = hyperdriveInfo.GetValue(HyperdriveInstallLocationSubNode)?.ToString();
                if (string.IsNullOrWhiteSpace(installLocation))
                {
                    OnVerbose(
                        $@"Failed to determine the Hyperdrive installation location. The {HyperdriveInstallLocationSubNode} registry key in the {HyperdriveRegistryPath} registry path was not set or empty.");
                    directoryPath = null;
                    return false;
                }

                var activeVersion = hyperdriveInfo.GetValue(HyperdriveActiveVersionSubNode)?.ToString();
                var displayVersion = hyperdriveInfo.GetValue(HyperdriveDisplayVersionSubNode)?.ToString();
                // ActiveVersion wins whenever it has non-whitespace text; for example, an empty
                // ActiveVersion and a DisplayVersion of 10.1 give 10.1.
                var version = !string.IsNullOrWhiteSpace(activeVersion) ? activeVersion : displayVersion;

                if (string.IsNullOrWhiteSpace(version))
                {
                    OnVerbose(
                        $@"Failed to determine the Hyperdrive version. The {HyperdriveActiveVersionSubNode} and {HyperdriveDisplayVersionSubNode} registry keys in the {HyperdriveRegistryPath} registry path were not set or empty.");
                    directoryPath = null;
                    return false;
                }

                // Segments are joined in a fixed order: install location, then version, then the
                // fixed folder name.
                directoryPath = FileSystemOperations.CombinePath(installLocation, version, HyperdriveFolderName);
                return true;
            }
        }
    }
}
