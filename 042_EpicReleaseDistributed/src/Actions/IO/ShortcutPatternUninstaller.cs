using Epic.Release.Administration.Shortcuts;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using System;
using System.Collections.Generic;

namespace Epic.Release.Distributed.Actions.IO
{
    /// <summary>
    /// An operation for uninstalling shortcuts by matching patterns.
    /// </summary>
    internal class ShortcutPatternUninstaller : ObservableOperationBase
    {
        #region Fields

        /// <summary>
        /// The configuration for the uninstaller.
        /// </summary>
        private readonly ShortcutPatternUninstallerModel _model;

        /// <summary>
        /// The <see cref="IFileSystemDirectoryOperations"/> to use directory operations against the file system.
        /// </summary>
        private readonly IFileSystemDirectoryOperations _fileSystemDirectoryOperations;

        /// <summary>
        /// The <see cref="IFileSystemInfoFactory"/> to use to get information about files and directories.
        /// </summary>
        private readonly IFileSystemInfoFactory _fileSystemInfoFactory;

        /// <summary>
        /// The <see cref="IFileSystemFileOperations"/> to use for file operations against the file system.
        /// </summary>
        private readonly IFileSystemFileOperations _fileSystemFileOperations;

        /// <summary>
        /// The <see cref="ShortcutDirectoryCleanupValidator"/> to use to determine whether directories should be cleaned up.
        /// </summary>
        private readonly ShortcutDirectoryCleanupValidator _directoryCleanupValidator;

        /// <summary>
        /// The <see cref="ShortcutFileCleanupValidator"/> to use to determine if files should be cleaned up based on their target.
        /// </summary>
        private readonly ShortcutFileCleanupValidator _fileCleanupValidator;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ShortcutPatternUninstaller"/> class.
        /// </summary>
        /// <param name="model">The configuration for the uninstaller.</param>
        /// <param name="fileSystemDirectoryOperations">The <see cref="IFileSystemDirectoryOperations"/> to use directory operations against the file system.</param>
        /// <param name="fileSystemInfoFactory">The <see cref="IFileSystemInfoFactory"/> to use to get information about files and directories.</param>
        /// <param name="fileSystemFileOperations">The <see cref="IFileSystemFileOperations"/> to use for file operations against the file system.</param>
        /// <param name="directoryCleanupValidator">The <see cref="ShortcutDirectoryCleanupValidator"/> to use to determine whether directories should be cleaned up.</param>
        /// <param name="fileCleanupValidator">The <see cref="ShortcutFileCleanupValidator"/> to use to determine if files should be cleaned up based on their target.</param>
        /// <exception cref="ArgumentNullException"><paramref name="model"/> is <see langword="null"/>.
        /// -or-
        /// <paramref name="fileSystemDirectoryOperations"/> is <see langword="null"/>.
        /// -or-
        /// <paramref name="fileSystemInfoFactory"/> is <see langword="null"/>.
        /// -or-
        /// <paramref name="fileSystemFileOperations"/> is <see langword="null"/>.
        /// -or-
        /// <paramref name="directoryCleanupValidator"/> is <see langword="null"/>.
        /// -or-
        /// <paramref name="fileCleanupValidator"/> is <see langword="null"/>.</exception>
        public ShortcutPatternUninstaller(ShortcutPatternUninstallerModel model,
            IFileSystemDirectoryOperations fileSystemDirectoryOperations, IFileSystemInfoFactory fileSystemInfoFactory, IFileSystemFileOperations fileSystemFileOperations,
            ShortcutDirectoryCleanupValidator directoryCleanupValidator, ShortcutFileCleanupValidator fileCleanupValidator)
        {
            _model = model ?? throw new ArgumentNullException(nameof(model));
            _fileSystemDirectoryOperations = fileSystemDirectoryOperations ?? throw new ArgumentNullException(nameof(fileSystemDirectoryOperations));
            _fileSystemInfoFactory = fileSystemInfoFactory ?? throw new ArgumentNullException(nameof(fileSystemInfoFactory));
            _fileSystemFileOperations = fileSystemFileOperations ?? throw new ArgumentNullException(nameof(fileSystemFileOperations));
            _directoryCleanupValidator = directoryCleanupValidator ?? throw new ArgumentNullException(nameof(directoryCleanupValidator));
            _fileCleanupValidator = fileCleanupValidator ?? throw new ArgumentNullException(nameof(fileCleanupValidator));
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Executes the provided operation.
        /// </summary>
        /// <exception cref="OperationExecutionException">An error occurred during execution.</exception>
        public override void Execute()
        {
            // Passed by ref to every DeleteFile call and used in the error report when one returns
            // false.
            string statusMessage = null;

            // Each location is processed on its own; an exception in one is reported by the catch
            // below and the next location still runs.
            foreach (var location in _model.Locations.GetLocationsSet())
            {
                // Get the base directory of the shortcuts
                var baseDirectory = System.Environment.ExpandEnvironmentVariables(location.GetBaseFolder());

                // Get the shortcut directory for the messages
                var subDirectoryForMessage = string.IsNullOrWhiteSpace(_model.ShortcutFolder) ? string.Empty : _model.ShortcutFolder;
                // With no ShortcutFolder the path is the base folder itself, and the upward
                // cleanup below does nothing. For example, a base of D:\Links with folder
                // Vendor\App gives D:\Links\Vendor\App.
                var directoryPath = FileSystemOperations.CombinePath(baseDirectory, subDirectoryForMessage);

                // Establish the directory
                var directory = _fileSystemInfoFactory.GetDirectory(directoryPath);

                // Used to keep track of the directories, but we don't want to duplicate checks.
                // We remove nested folders anyway when we check the base folders (if they are nested)
                HashSet<string> foldersToClean = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

                try
                {
                    // A missing folder is not an error; continue moves straight to the next
                    // location without any cleanup.
                    if (!directory.Exists)
                    {
                        OnVerbose($"No shortcuts need to be deleted. Directory \"{directoryPath}\" does not exist.");
                        continue;
                    }

                    OnDebug($"Checking directory \"{directoryPath}\" to uninstall shortcuts from...");

                    // Get the search pattern
                    var searchPattern = string.IsNullOrWhiteSpace(_model.MatchPattern) ? "*" : _model.MatchPattern;

                    // Iterate through each file searching for the shortcut pattern
                    foreach (var file in directory.EnumerateFiles(searchPattern, _model.SearchOption))
                    {
                        var fileFullName = file.FullName;

                        // We can't remove true if the validation fails so just default it to false.
                        var shouldDelete = false;

                        // An unreadable shortcut is kept with a warning and the scan moves on to
                        // the next file.
                        try
                        {
                            // Attempt to determine if the shortcut's target matches
                            shouldDelete = _fileCleanupValidator.ShouldFileBeCleanedUp(fileFullName, _model.TargetPathRegex, _model.DescriptionRegex);
                        }
                        catch (Exception e)
                        {
                            OnWarning($"A shortcut, \"{fileFullName}\", could not be evaluated for removal due to an error.");
                            OnDebug(e);
                        }

                        // If it's true, we found a matching shortcut
                        if (shouldDelete)
                        {
                            // File is a shortcut let's remove it
                            if (!_fileSystemFileOperations.DeleteFile(fileFullName, ref statusMessage))
                            {
                                // The report names the base folder, not the file, and the file
                                // stays in place.
                                OnError(Knowledgebase.GetUninstallShortcutError(statusMessage, baseDirectory));
                            }
                            else
                            {
                                OnVerbose($"Removed shortcut \"{fileFullName}\".");

                                // Check to see if the directory should be cleaned
                                if (_directoryCleanupValidator.ShouldDirectoryBeCleanedUp(file, directory, out string folderToClean))
                                {
                                    // Only folders of shortcuts that were actually deleted are
                                    // queued; the set ignores case, so a folder is queued once.
                                    foldersToClean.Add(folderToClean);
                                }
                            }
                        }
                    }

                    OnVerbose($"Deleting empty directories in \"{directoryPath}\"...");

                    // First clean up empty directories
                    var basePath = _fileSystemInfoFactory.GetDirectory(baseDirectory);
                    var workingFolder = directory;
                    // Walks from the shortcut folder upward, removing each empty folder, and stops
                    // before the base folder, which this walk never removes. For example, with
                    // Vendor\App empty, App goes, then Vendor if it is now empty. The comparison
                    // ignores case.
                    while (!workingFolder.FullName.Equals(basePath.FullName, StringComparison.OrdinalIgnoreCase))
                    {
                        // When this returns false, the folders above are left untouched.
                        if (!_fileSystemDirectoryOperations.ClearDirectoryIfEmpty(workingFolder.FullName))
                        {
                            break;
                        }

                        workingFolder = workingFolder.Parent;
                    }


                    // Clean up any remaining folders
                    if (foldersToClean.Count > 0)
                    {
                        OnVerbose("Performing additional cleanup of folders where shortcuts were removed.");

                        // Runs after the upward walk. The result is ignored, so a folder that
                        // still holds files simply stays.
                        foreach (var folderToClean in foldersToClean)
                        {
                            OnDebug($"Checking to see if directory \"{folderToClean}\" is empty and can be removed.");
                            _fileSystemDirectoryOperations.ClearDirectoryIfEmpty(folderToClean);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in the scan or cleanup abandons the rest of this location,
                    // including its folder cleanup, and is reported against the shortcut folder.
                    OnError(Knowledgebase.GetUninstallShortcutError(ex, directoryPath));
                    OnDebug(ex);
                }
            }
        }

        #endregion Methods
    }
}
