using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Epic.Release.Data;
using Epic.Release.Deployment;
using Epic.Release.IO;

namespace Epic.Release.Administration.Shortcuts
{
    /// <summary>
    /// Provides the logic to install an individual shortcut and perform basic validation to determine installation status.
    /// </summary>
    public class ShortcutInstaller : InstallablePackageBase
    {
        /// <summary>
        /// The data describing the options for a shortcut installer from the application package.
        /// </summary>
        private readonly IShortcutInstallerInput _input;

        /// <summary>
        /// Phrovides the abilities to read and write shortcut files.
        /// </summary>
        private readonly IShortcutOperations _shortcutOperations;

        /// <summary>
        /// The folder that the shortcut will be placed in.
        /// </summary>
        private ShortcutLocation _location = ShortcutLocation.AllUsersStartMenu;

        /// <summary>
        /// The absolute or relative path to the executable file that the shortcut will execute.
        /// </summary>
        private string _targetPath = string.Empty;

        /// <summary>
        /// A string appended to the shortcut description that helps identify the shortcut 
        /// when uninstalling. The overall shortcut may no longer be present in the application 
        /// package at the time of uninstall when the content of the application package has changed.
        /// </summary>
        private string _identifyingComment = string.Empty;

        /// <summary>
        /// Initializes a new instance of a shortcut installer for installation.
        /// </summary>
        /// <param name="input">
        /// The data describing the options for a shortcut installer from the application package.
        /// </param>
        /// <param name="shortcutOperations">
        /// Provides the abilities to read and write shortcut files.
        /// </param>
        public ShortcutInstaller(IShortcutInstallerInput input, IShortcutOperations shortcutOperations)
        {
            _input = input ?? throw new ArgumentNullException(nameof(input));
            _shortcutOperations = shortcutOperations ?? throw new ArgumentNullException(nameof(shortcutOperations));
        }

        /// <summary>
        /// Gets the name of the shortcut excluding the file extension.
        /// </summary>
        public string ApplicationName { get { return _input.ApplicationName; } }

        /// <summary>
        /// Gets the expanded base folder of the shortcut location.
        /// </summary>
        public string BaseFolder
        {
            // The value is expanded on every read, so a change to the process environment changes
            // the folder. For example, "%PUBLIC%\Desktop" becomes the public desktop folder of the
            // current machine.
            get { return Environment.ExpandEnvironmentVariables(Location.GetBaseFolder()); }
        }

        /// <summary>
        /// Gets or sets the folder that the shortcut will be placed in. Only a single location is supported.
        /// </summary>
        public ShortcutLocation Location
        {
            get
            {
                return _location;
            }

            set
            {
                // Zero flags and several flags are both rejected. This keeps GetBaseFolder, which
                // maps exactly one location to one folder, from receiving a combined value through
                // this property.
                int locationsLength = value.GetLocationsSet().Count;
                if (locationsLength < 1)
                {
                    throw new ArgumentException(
                        $"No location was specified in the input value {(int)value}",
                        nameof(Location));
                }

                if (locationsLength > 1)
                {
                    throw new ArgumentException(
                        $"More than one location flag was specified, " +
                        $"but this method only supports one flag location. Input value: {value}",
                        nameof(Location));
                }

                _location = value;
            }
        }

        /// <summary>
        /// Gets or sets the absolute or relative path to the executable file that the shortcut will execute.
        /// </summary>
        public string TargetPath
        {
            get
            {
                return _targetPath;
            }

            set
            {
                _targetPath = value ?? throw new ArgumentNullException(nameof(TargetPath));
            }
        }

        /// <summary>
        /// Gets or sets a string that helps identify the shortcut when uninstalling.
        /// </summary>
        public string IdentifyingComment
        {
            get
            {
                return _identifyingComment;
            }

            set
            {
                _identifyingComment = value ?? throw new ArgumentNullException(nameof(IdentifyingComment));
            }
        }

        /// <summary>
        /// Gets the full path of the folder that contains the shortcut.
        /// </summary>
        public string FullShortcutFolder
        {
            // ShortcutFolder is relative to the expanded base folder of the single chosen
            // location.
            get { return FileSystemOperations.CombinePath(new[] { BaseFolder, _input.ShortcutFolder }); }
        }

        /// <summary>
        /// Gets the full path of the shortcut file.
        /// </summary>
        public string FullShortcutPath
        {
            // For example, ApplicationName "Foo" with ShortcutFolder "Tools" under the desktop
            // location gives the expanded public desktop folder followed by "Tools\Foo.lnk".
            get { return FileSystemOperations.CombinePath(new[] { FullShortcutFolder, _input.ApplicationName + ".lnk" }); }
        }

        /// <summary>
        /// Gets a value indicating that installation data is present.
        /// </summary>
        public override bool HasInstallData { get { return !string.IsNullOrWhiteSpace(TargetPath); } }

        /// <summary>
        /// Gets a value indicating that uninstallation data is present.
        /// </summary>
        public override bool HasUninstallData { get { return true; } }

        /// <summary>
        /// Defines the logic to check the status of the installation package.
        /// </summary>
        /// <returns>
        /// An enum value representing the status of the installation.
        /// </returns>
        protected override InstallationStatus GetStatus()
        {
            // The checks run in order: folder, then file, then content. Any exception is turned
            // into Unknown instead of propagating.
            try
            {
                if (!Directory.Exists(FullShortcutFolder))
                {
                    OnVerbose($"The directory {FullShortcutFolder} does not exist.");
                    return InstallationStatus.Absent;
                }

                if (!File.Exists(FullShortcutPath))
                {
                    OnVerbose($"The shortcut {FullShortcutPath} does not exist.");
                    return InstallationStatus.Absent;
                }
                else if (string.IsNullOrEmpty(TargetPath))
                {
                    // Without a target path, an existing file counts as Installed and its content
                    // is never compared.
                    OnVerbose($"No shortcut target path was specified. Shortcut content validation will not be performed.");
                    return InstallationStatus.Installed;
                }

                Regex iconLocationRegex;
                if (!string.IsNullOrEmpty(_input.IconPath))
                {
                    // An icon location may end in ",index". If the configured IconPath already has
                    // an index, the stored location must match it exactly, ignoring case.
                    // Otherwise any index, or none, is accepted. For example, "app.exe" matches
                    // "app.exe" and "app.exe,0", but "app.exe,2" matches only "app.exe,2".
                    Regex endsWithIndexRegex = new Regex(",\\s*[0-9]+$");
                    if (endsWithIndexRegex.IsMatch(_input.IconPath))
                    {
                        iconLocationRegex =
                            new Regex("^" + Regex.Escape(_input.IconPath) + "$", RegexOptions.IgnoreCase);
                    }
                    else
                    {
                        iconLocationRegex =
                            new Regex("^" + Regex.Escape(_input.IconPath) + "(,\\s*[0-9]+)?$", RegexOptions.IgnoreCase);
                    }
                }
                else
                {
                    // InstallInternal leaves the icon unset when IconPath is empty, so only an
                    // empty location or a bare index such as ",0" is accepted here.
                    iconLocationRegex = new Regex("^(,\\s*[0-9]+)?$");
                }

                IShortcut shortcut = _shortcutOperations.GetShortcut(FullShortcutPath);
                // TargetPath is resolved with Path.GetFullPath, so a relative value is judged
                // against the current directory of the process. The description must equal exactly
                // what InstallInternal writes: ApplicationName, a space, then
                // _input.IdentifyingComment. All comparisons ignore case.
                if (!EqualityHelper.AreStringsEqual(
                        StringComparer.OrdinalIgnoreCase,
                        shortcut.TargetPath,
                        Path.GetFullPath(TargetPath),
                        true) ||
                    !iconLocationRegex.IsMatch(shortcut.IconLocation) ||
                    !EqualityHelper.AreStringsEqual(
                        StringComparer.OrdinalIgnoreCase,
                        shortcut.Arguments,
                        _input.Parameters,
                        true) ||
                    !EqualityHelper.AreStringsEqual(
                        StringComparer.OrdinalIgnoreCase,
                        shortcut.Description,
                        _input.ApplicationName + " " + _input.IdentifyingComment,
                        true))
                {
                    OnVerbose($"The shortcut {FullShortcutPath} is installed, but does not contain the correct content.");
                    OnDebug(
                        $"Shortcut target path: {shortcut.TargetPath}, " +
                        $"Installer target path: {TargetPath}, " +
                        $"Shortcut icon location: {shortcut.IconLocation}, " +
                        $"Installer icon location {_input.IconPath}, " +
                        $"Shortcut parameters: {shortcut.Arguments}, " +
                        $"Installer parameters: {_input.Parameters}, " +
                        $"Shortcut comment, {shortcut.Description}, " +
                        $"Installer comment, {_input.ApplicationName + " " + _input.IdentifyingComment}");
                    return InstallationStatus.Broken;
                }

                OnVerbose($"The shortcut {FullShortcutPath} is installed");
                return InstallationStatus.Installed;
            }
            catch (Exception ex)
            {
                OnError(Knowledgebase.GetShortcutReadStatusError(_input.ApplicationName, ex, this));
                OnDebug(ex);
                // Unknown covers any read failure, including a shortcut file that cannot be
                // opened.
                return InstallationStatus.Unknown;
            }
        }

        /// <summary>
        /// Defines the logic to install a shortcut.
        /// </summary>
        /// <param name="whatIf">
        /// Indicates whether the command was run with the Whatif flag set to true.
        /// </param>
        /// <param name="isRepair">
        /// Indicates that this installation was automatically triggered because there is a mismatch with the shortcut
        /// content.
        /// </param>
        protected override void InstallInternal(bool whatIf, bool isRepair)
        {
            // Under whatIf only messages are logged. Neither the folder nor the shortcut is
            // touched.
            OnVerbose("Validating shortcut directory " + FullShortcutFolder);
            try
            {
                if (!Directory.Exists(FullShortcutFolder))
                {
                    OnVerbose("Creating shortcut directory " + FullShortcutFolder);
                    if (!whatIf)
                    {
                        // Create new folder.
                        Directory.CreateDirectory(FullShortcutFolder);
                    }
                }
            }
            catch (Exception ex)
            {
                OnError((Knowledgebase.GetShortcutDirectoryCreationError(ex, FullShortcutFolder, this)));
                OnDebug(ex);
                // Stop here so that no shortcut is written into a folder that could not be
                // created.
                return;
            }

            OnVerbose("Creating shortcut " + FullShortcutPath);
            if (!whatIf)
            {
                try
                {
                    // Each field set below is one that GetStatus compares. Keep the two methods in
                    // step, or every install will report Corrupt afterwards.
                    IShortcut shortcut = _shortcutOperations.GetShortcut(FullShortcutPath);
                    shortcut.TargetPath = TargetPath;
                    // With an empty IconPath the icon location is left as the shortcut object
                    // holds it.
                    if (!string.IsNullOrEmpty(_input.IconPath))
                    {
                        shortcut.IconLocation = _input.IconPath;
                    }

                    shortcut.Arguments = _input.Parameters;
                    // With an empty identifying comment, the description ends in a trailing space.
                    // GetStatus builds its expected description the same way.
                    shortcut.Description = _input.ApplicationName + " " + _input.IdentifyingComment;
                    shortcut.Save();
                }
                catch (Exception ex)
                {
                    OnError(Knowledgebase.GetShortcutFileCreationError(ex, FullShortcutPath, this));
                    OnDebug(ex);
                }
            }
        }

        /// <summary>
        /// Defines the logic to uninstall a shortcut.
        /// </summary>
        /// <param name="whatIf">
        /// Indicates whether the command was run with the Whatif flag set to true.
        /// </param>
        protected override void UninstallInternal(bool whatIf)
        {
            try
            {
                // Delete existing shortcut if it exists.
                if (File.Exists(FullShortcutPath))
                {
                    // If the shortcut contains an identifying comment, check it about deleting it.
                    if (!string.IsNullOrWhiteSpace(_input.IdentifyingComment))
                    {
                        // Check if the shortcut contains an identifying string.
                        IShortcut shortcut = _shortcutOperations.GetShortcut(FullShortcutPath);
                        // IdentifyingComment is applied as a regular expression, not as a literal.
                        // Characters such as "." or "+" keep their regex meaning, and a match
                        // anywhere in the description is enough. On a mismatch, both the file and
                        // its folders are left in place.
                        if (!Regex.IsMatch(shortcut.Description, _input.IdentifyingComment))
                        {
                            // The shortcut description does not match the shortcut and should not be deleted. 
                            return;
                        }
                    }

                    OnVerbose("Deleting shortcut " + FullShortcutPath);
                    // If the delete fails, the method stops before the folder cleanup, because the
                    // folder still holds the file. Under whatIf the delete is skipped and the
                    // method carries on.
                    if (!whatIf && !FileSystemOperations.RobustDeleteFile(FullShortcutPath, out string reason))
                    {
                        OnError(Knowledgebase.GetShortcutDeletionError(
                            new Exception(reason),
                            FullShortcutFolder,
                            this));
                        return;
                    }
                }

                OnVerbose("Deleting empty directories in " + FullShortcutFolder);
                if (!whatIf)
                {
                    // The loop walks upward from the shortcut folder and stops on reaching the
                    // base folder, which is never removed. It also stops at the first folder that
                    // still has entries. Missing folders are passed over. For example, with
                    // base\A\B it clears B, then A, and then stops at base.
                    for (
                        string folderPath = FullShortcutFolder;
                        !folderPath.Equals(BaseFolder, StringComparison.OrdinalIgnoreCase);
                        folderPath = Path.GetDirectoryName(folderPath))
                    {
                        if (Directory.Exists(folderPath))
                        {
                            if (Directory.EnumerateFileSystemEntries(folderPath).Any())
                            {
                                // Directory is not empty. Will not delete.
                                break;
                            }
                            else
                            {
                                // This is reached only for a folder that was just found empty.
                                FileSystemOperations.ClearDirectory(folderPath, false);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OnError(Knowledgebase.GetShortcutDeletionError(ex, FullShortcutFolder, this));
                OnDebug(ex);
            }
        }

        /// <summary>
        /// Defines the logic to get a string representation of the installer.
        /// </summary>
        /// <returns>
        /// The full path to the shortcut file.
        /// </returns>
        protected override string GetStringRepresentation()
        {
            if (!string.IsNullOrEmpty(FullShortcutPath))
            {
                return FullShortcutPath;
            }
            else
            { 
                return string.Empty;
            }
        }
    }
}
