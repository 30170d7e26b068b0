using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using Epic.Release.Data;
using Epic.Release.IO;
using Epic.Release.Text;
using Microsoft.Deployment.WindowsInstaller;

namespace Epic.Release.Deployment.WindowsInstaller {
    /// <summary>
    /// Represents a package containing an installation using <see cref="WindowsInstaller"/>.
    /// </summary>
    public abstract class WindowsInstallerPackageBase : InstallablePackageBase {
#region NestedType: LoggingDisabler
        /// <summary>
        /// Returned from SetUpLoggingAndUI so disposing it turns installer logging off after the
        /// operation.
        /// </summary>
        private sealed class LoggingDisabler : IDisposable {
#region IDisposable Members
            public void Dispose () => Installer.EnableLog(InstallLogModes.None, null);
#endregion
        }
#endregion

#region NestedType: LocalPathEnsurer
        protected class LocalPathEnsurer {
#region Methods
            /// <summary>
            /// Uses a <see cref="PackageFileInfo"/> object along with the <see cref="WindowsInstallerPackageBase"/> containing it to
            /// enable safe local installation of Windows installer packages.
            /// </summary>
            /// <param name="filePath">The full path to the file to be copied towards local installation.</param>
            /// <param name="whatIf">Whether this is a whatIf.</param>
            /// <param name="progress">The <see cref="Diagnostics.ProgressActivity"/> to use when indicating copy progress.</param>
            /// <param name="installerPackage">The <see cref="WindowsInstallerPackageBase"/> containing this <see cref="PackageFileInfo"/>.</param>
            public LocalPathEnsurer (string filePath, bool whatIf, Diagnostics.ProgressActivity progress, WindowsInstallerPackageBase installerPackage) {
                _startingFilePath = filePath;
                progress.SendProgressRecord($"Ensuring {_startingFilePath} is available locally for installation");
                // Local files and what-if runs use the given path as-is and nothing is copied.
                if (whatIf || FileSystemOperations.IsPathLocal(_startingFilePath)) {
                    LocalPath = _startingFilePath;
                    return;
                }

                try {
                    string localDestinationPath = GetCopyDestinationPath();
                    installerPackage.OnVerbose($"Copying {_startingFilePath} to local path {localDestinationPath} for installation");
                    if (FileSystemOperations.RobustFileCopy(_startingFilePath, localDestinationPath)) {
                        LocalPath = localDestinationPath;
                    } else {
                        installerPackage.OnWarning(Knowledgebase.GetCopyWindowsInstallerLocallyWarning(_startingFilePath, localDestinationPath, installerPackage));
                        // A failed copy falls back to installing from the original path rather
                        // than stopping.
                        LocalPath = _startingFilePath;
                    }
                } catch (Exception x) {
                    installerPackage.OnWarning(Knowledgebase.GetEnsureWindowsInstallerLocallyWarning(x, installerPackage));
                    installerPackage.OnDebug(x);
                    LocalPath = _startingFilePath;
                }
            }

            /// <summary>
            /// Putting the content hash in the folder keeps different builds with the same file
            /// name apart in the local copy folder.
            /// </summary>
            private string GetCopyDestinationPath () {
                string fileHash;

                // Do this in a block to ensure the stream is closed/disposed before the copy is attempted.
                using (var fileStream = new FileStream(_startingFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) {
                    fileHash = Transform.GetHashHex(fileStream);
                }

                string programData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                string fileName = Path.GetFileName(_startingFilePath);
                return FileSystemOperations.CombinePath(programData, "Epic", "ECSMTools", "KuiperPackages", fileHash, fileName);
            }
#endregion

#region Fields
            private string _startingFilePath;
#endregion

#region Properties
            /// <summary>
            /// The local path to which the file was copied.
            /// </summary>
            public string LocalPath { get; private set; }
#endregion
        }
#endregion

        private readonly PackageFileValidator _packageFileValidator = new PackageFileValidator();

        /// <summary>
        /// Initializes a new instance of the <see cref="WindowsInstallerPackageBase"/> class.
        /// </summary>
        protected WindowsInstallerPackageBase () {
            RemovedUpdates = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            // REBOOT=ReallySuppress is present by default so installs never restart the machine
            // unless a caller changes it.
            Properties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) { { "REBOOT", "ReallySuppress" } };
            Logging = InstallLogModes.None;
            HiddenProperties = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            // Everything stays masked in logs until the hidden property list has been read from a
            // package.
            HideAllProperties = true;
        }

#region Properties
        /// <summary>
        /// Gets or sets the package file. If the values are null, this package will not have install data.
        /// </summary>
        public IPackageFileInfo PackageFile {
            get => _packageFile;
            set {
                _packageFile = value;
                OnPackageFileChanged();
            }
        }

        /// <summary>
        /// Gets or sets the product code of this installation. If the value is null, this package will not have uninstall data.
        /// </summary>
        public Guid? ProductCode {
            get => _productCode;
            set {
                _productCode = value;
                OnProductCodeChanged();
            }
        }

        /// <summary>
        /// Gets or sets the package code for this package.
        /// </summary>
        public Guid? PackageCode {
            get => _packageCode;
            set {
                _packageCode = value;
                OnPackageCodeChanged();
            }
        }

        /// <summary>
        /// Gets or sets the set of updates that have been specified to be removed.
        /// </summary>
        public ISet<string> RemovedUpdates { get; set; }

        /// <summary>
        /// Gets or sets whether any updates can be removed regardless of their presence in <see cref="RemovedUpdates"/>.
        /// </summary>
        public bool AllowAnyRemovedUpdates { get; set; }

        /// <summary>
        /// Gets or sets any additional MSI properties to be used in this operation.
        /// </summary>
        public Dictionary<string, string> Properties { get; set; }

        /// <summary>
        /// Gets or sets the logging mode used to log installation results to <see cref="LogPath"/>.
        /// </summary>
        public InstallLogModes Logging { get; set; }

        /// <summary>
        /// Gets or sets the path to the log file for this installation operation.
        /// </summary>
        public string LogPath { get; set; }

        /// <inheritdoc />
        public override bool HasInstallData => !string.IsNullOrWhiteSpace(_packageFile?.Path);

        /// <summary>
        /// Gets or sets the list of MSI properties that will be hashed when they are logged.
        /// </summary>
        protected internal virtual ISet<string> HiddenProperties { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether to hide all properties regardless of their presence in <see cref="HiddenProperties"/>.
        /// </summary>
        protected internal virtual bool HideAllProperties { get; protected set; }
        /// <summary>
        /// Gets or sets the max amount of time (in minutes) to wait until giving up on waiting on an executing action to finish when the Windows Installer is busy.
        /// </summary>
        public int MaxWaitTimeInMinutes { get; set; }
#endregion

        protected event EventHandler PathChanged;
        protected event EventHandler ProductCodeChanged;
        protected event EventHandler PackageCodeChanged;

        /// <summary>
        /// Fires the <see cref="PathChanged"/> event with the supplied arguments.
        /// </summary>
        private void OnPackageFileChanged () => PathChanged?.Invoke(this, EventArgs.Empty);

        /// <summary>
        /// Fires the <see cref="ProductCodeChanged"/> event with the supplied arguments.
        /// </summary>
        private void OnProductCodeChanged () => ProductCodeChanged?.Invoke(this, EventArgs.Empty);

        /// <summary>
        /// Fires the <see cref="PackageCodeChanged"/> event with the supplied arguments.
        /// </summary>
        private void OnPackageCodeChanged () => PackageCodeChanged?.Invoke(this, EventArgs.Empty);

        /// <summary>
        /// Sets up the logging enable for a Windows Installer operation, returning false if an error occurs or should be used.
        /// </summary>
        /// <param name="whatIf">Whether this should be a preview operation.</param>
        /// <returns>A disposable object that will disable logging for this session when disposed, or null if an error occurs or should be used.</returns>
        protected IDisposable SetUpLoggingAndUI (bool whatIf) {
            // Set on every call, including what-if and unlogged runs, so the installer never shows
            // UI.
            Installer.SetInternalUI(InstallUIOptions.Silent);

            if (string.IsNullOrWhiteSpace(LogPath) || Logging == InstallLogModes.None) {
                OnVerbose("Log path empty or logging mode none. Install will not be logged.");
                return null;
            }

            try {
                string expandedPath = Environment.ExpandEnvironmentVariables(LogPath);
                OnVerbose("Enabling Windows installer logging with log path \"" + expandedPath + "\"");
                if (whatIf) {
                    return null;
                }

                // The log folder is created first because the installer will not create missing
                // directories for its log.
                Directory.CreateDirectory(Path.GetDirectoryName(expandedPath));
                // Append mode with flushing turned off; one log file can collect several
                // operations.
                Installer.EnableLog(Logging, expandedPath, true, false);
                return new LoggingDisabler();
            } catch (Exception x) {
                OnWarning("An error occurred when setting up logging. The install will not be logged. The error was: " + x.Message);
                return null;
            }
        }

        /// <summary>
        /// Builds a property string to be used with Windows Installer API's from the given properties.
        /// </summary>
        /// <seealso cref="Properties" />
        /// <param name="showHidden">Whether this string needs to include hidden properties.</param>
        /// <returns>The property string with the current properties.</returns>
        protected string GetPropertyString (bool showHidden) {
            var propertyBuilder = new StringBuilder();
            foreach (KeyValuePair<string, string> property in Properties) {
                if (string.IsNullOrWhiteSpace(property.Key)) {
                    OnDebug($"Null or whitespace property name specified (Value: \"{property.Value}\"). Ignoring.");
                    continue;
                }

                // Names with spaces would break the space-separated NAME=value command line, so
                // they are dropped.
                if (property.Key.Contains(" ")) {
                    OnWarning($"Invalid property name \"{property.Key}\" (value: {property.Value}). Ignoring.");
                    continue;
                }

                if (property.Value == null) {
                    OnDebug($"Null property value specified for property {property.Key}. Ignoring.");
                    continue;
                }

                if (propertyBuilder.Length > 0) {
                    propertyBuilder.Append(" ");
                }

                string value;
                // Passing true exposes every value; otherwise values are shown only when
                // HideAllProperties is off and the name is not in HiddenProperties.
                if (showHidden || (!HideAllProperties && !HiddenProperties.Contains(property.Key))) {
                    value = StringFormatter.QualifyWindowsInstallerPropertyValue(property.Value);
                } else {
                    value = "********";
                }

                propertyBuilder.Append(property.Key + "=" + value);
            }

            return propertyBuilder.ToString();
        }

        /// <inheritdoc />
        protected override string GetStringRepresentation () {
            var representation = new List<string>();

            // Paths with invalid characters are left out of the text shown for this package.
            if (!string.IsNullOrEmpty(PackageFile?.Path) && PackageFile.Path.IndexOfAny(Path.GetInvalidPathChars()) < 0) {
                representation.Add(PackageFile.Path);
            }

            if (ProductCode.HasValue) {
                representation.Add("Product code: " + WindowsInstallerHelper.ToBracketedString(ProductCode));
            }

            if (PackageCode.HasValue) {
                representation.Add("Package code: " + WindowsInstallerHelper.ToBracketedString(PackageCode));
            }

            return string.Join(", ", representation);
        }

        /// <summary>
        /// Executes the wrapped delegate, retrying up to 5 times and splitting <see cref="MaxWaitTimeInMinutes" /> over the waits in between to give the Windows installer an opportunity to finish its previous operation.
        /// </summary>
        /// <param name="action">The action to retrieve the result from. Multiple attempts may be made at invoking this action.</param>
        protected void QueueWindowsInstallerAction (Action action) {
            // Integer division: 12 minutes over 5 attempts gives 2-minute waits, and anything
            // under 5 gives no wait at all.
            int waitTimeInMinutes = MaxWaitTimeInMinutes / WindowsInstallerMaxRetryAttempts;
            if (waitTimeInMinutes < 0) {
                waitTimeInMinutes = 0;
            }

            // Up to 5 attempts with a wait between each, so the total wait is at most 4 of these
            // intervals.
            for (int attempts = 1; attempts <= WindowsInstallerMaxRetryAttempts; attempts++) {
                if (attempts != 1) {
                    OnVerbose("Running Windows installer action again.");
                }

                try {
                    action();
                } catch (InstallerException x) {
                    //Not an Windows installer busy exception, rethrow and exit
                    if (x.ErrorCode != WindowsInstallerBusyErrorCode) {
                        throw;
                    }

                    if (attempts == WindowsInstallerMaxRetryAttempts) {
                        OnError(Knowledgebase.GetWindowsInstallerBusyError(this));
                        throw;
                    }

                    OnWarning($"Attempt {attempts}/{WindowsInstallerMaxRetryAttempts}: Windows installer is busy. Waiting {waitTimeInMinutes} minutes before trying again.");
                    using (GenerateProgressActivity("Windows installer is busy", $"Waiting {waitTimeInMinutes} minutes before trying again.")) {
                        Thread.Sleep(TimeSpan.FromMinutes(waitTimeInMinutes));
                    }

                    continue;
                }

                break;
            }
        }

        /// <summary>
        /// Validates the package file if the hash is supplied and logs a warning if it is not.
        /// </summary>
        /// <param name="path">The path of the file that is to be validated against the hash in <paramref name="oldPackageFile"/>.</param> 
        /// <param name="oldPackageFile">Information about the package file used to install the package. Its hash will be used to validate the install file.</param>
        /// <param name="whatIf">Whether this is a whatIf install.</param>
        /// <returns>True if the package is valid or if a hash is not supplied and a warning is provided, and false if the file at the given <paramref name="path"/> is determined to not be valid.</returns>
        protected bool IsPackageValid (string path, IPackageFileInfo oldPackageFile, bool whatIf) {
            // A missing hash counts as valid so installs without a hash still run, with a warning.
            if (string.IsNullOrWhiteSpace(oldPackageFile.Hash)) {
                OnWarning("File hash is not provided for " + path + ". Skipping validation.");
                return true;
            }

            // The hash is checked against the local copy, so the copied file is what gets
            // verified.
            IPackageFileInfo validationInfo = new PackageFileInfo {
                Path = path,
                Hash = oldPackageFile.Hash
            };

            using (SubscribeTo(_packageFileValidator)) {
                return _packageFileValidator.Validate(validationInfo, whatIf);
            }
        }

#region Fields
        private IPackageFileInfo _packageFile;
        private Guid? _productCode;
        private Guid? _packageCode;

        private const int WindowsInstallerBusyErrorCode = 1618;
        private const int WindowsInstallerMaxRetryAttempts = 5;
#endregion
    }
}
