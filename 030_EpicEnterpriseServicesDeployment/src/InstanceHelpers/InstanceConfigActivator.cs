/*
 * Marks one versioned folder of an instance as active and every other version of the same instance
 * as inactive. Run scans the parent of the root folder for folders named after the
 * version-independent name, filters them with a version pattern and sends each to the active or
 * inactive path. Being active means having a shortcut from ActiveShortcutHandler and an executable
 * named ConfigEditor.exe; being inactive means no shortcut and the file renamed
 * ConfigEditor.exe.INACTIVE. Messages from the shortcut handler are passed on while the scan runs.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using IO = System.IO;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    internal class InstanceConfigActivator : AutomationObservableBase
    {
        private readonly string _versionIndependentName;
        private readonly string _versionedInstanceName;
        private readonly string _rootFolder;
        private readonly IFileSystemOperations _fileSystemOperations;
        /// <summary>
        /// For the name "Inst", this matches "Inst-9" and "Inst-9.1.2" but not "Inst-9.1" or
        /// "Inst-old"; matching ignores case.
        /// </summary>
        private readonly string _instancePattern;

        public InstanceConfigActivator(string versionIndependentInstanceName, string versionedInstanceName, string rootFolder)
            : this(versionIndependentInstanceName, versionedInstanceName, rootFolder, new SystemFileSystemOperations())
        {
        }

        /// <summary>
        /// versionedInstanceName may be null or empty; then no folder counts as active and every
        /// matching version is made inactive.
        /// </summary>
        internal InstanceConfigActivator(string versionIndependentInstanceName, string versionedInstanceName, string rootFolder, IFileSystemOperations fileSystemOperations)
        {
            if (string.IsNullOrEmpty(versionIndependentInstanceName))
            {
                throw new ArgumentNullException("versionIndependentInstanceName");
            }

            if (string.IsNullOrEmpty(rootFolder))
            {
                throw new ArgumentNullException("rootFolder");
            }

            _versionIndependentName = versionIndependentInstanceName;
            _versionedInstanceName = versionedInstanceName;
            _rootFolder = rootFolder;
            _fileSystemOperations = fileSystemOperations ?? throw new ArgumentNullException(nameof(fileSystemOperations));
            _instancePattern = "^(" + _versionIndependentName + ")-[0-9]+(\\.[0-9]+\\.[0-9]+)?$";
        }

        public void Run()
        {
            OnVerbose("Updating ConfigEditor.exe for all versions of " + _versionIndependentName);
            // Versions are looked for as siblings of the root folder, under its parent.
            var webPath = new IO.DirectoryInfo(_rootFolder).Parent.FullName;
            var shortcutHandler = new ActiveShortcutHandler(webPath);
            using (SubscribeTo(shortcutHandler))
            {
                // The "-*" wildcard is coarse, so a name such as "Inst-backup" is enumerated too
                // and then dropped by the regex in UpdateInstance.
                foreach (var instanceFolder in IO.Directory.EnumerateDirectories(webPath, _versionIndependentName + "-*", IO.SearchOption.TopDirectoryOnly))
                {
                    UpdateInstance(instanceFolder, shortcutHandler);
                }
            }
        }

        private void UpdateInstance(string instanceFolder, ActiveShortcutHandler shortcutHandler)
        {
            var instanceName = instanceFolder.Split(IO.Path.DirectorySeparatorChar).Last();
            if (!Regex.IsMatch(instanceName, _instancePattern, RegexOptions.IgnoreCase))
            {
                return;
            }

            // The active version is chosen by a case-insensitive suffix match of the folder path
            // against the versioned name, after any trailing separator is trimmed.
            if (!string.IsNullOrEmpty(_versionedInstanceName)
                && instanceFolder.TrimEnd(IO.Path.DirectorySeparatorChar).EndsWith(_versionedInstanceName, StringComparison.OrdinalIgnoreCase))
            {
                UpdateActiveVersion(shortcutHandler, instanceName, instanceFolder);
            }
            else
            {
                UpdateInactiveVersion(shortcutHandler, instanceName, instanceFolder);
            }
        }

        private void UpdateActiveVersion(ActiveShortcutHandler shortcutHandler, string instanceName, string instanceFolder)
        {
            OnDebug("Found active version " + instanceFolder);
            shortcutHandler.Create(instanceName);
            UpdateConfigEditorExe(instanceFolder, true);
        }

        private void UpdateInactiveVersion(ActiveShortcutHandler shortcutHandler, string instanceName, string instanceFolder)
        {
            shortcutHandler.Remove(instanceName);
            UpdateConfigEditorExe(instanceFolder, false);
        }

        /// <summary>
        /// Renames whichever file carries the wrong name for the wanted state. A warning is logged
        /// whenever the file with the right name is missing afterwards, including when neither file
        /// existed to begin with.
        /// </summary>
        private void UpdateConfigEditorExe(string instanceFolder, bool shouldBeActive)
        {
            var inactiveConfigEditorPath = FileSystemOperations.CombinePath(instanceFolder, "ConfigEditor.exe.INACTIVE");
            var activeConfigEditorPath = FileSystemOperations.CombinePath(instanceFolder, "ConfigEditor.exe");

            string source;
            string destination;
            if (shouldBeActive)
            {
                source = inactiveConfigEditorPath;
                destination = activeConfigEditorPath;
            }
            else
            {
                source = activeConfigEditorPath;
                destination = inactiveConfigEditorPath;
            }

            if (IO.File.Exists(source))
            {
                HandleSourceFile(source, destination);
            }
            
            if (!IO.File.Exists(destination))
            {
                var activeStatus = shouldBeActive
                    ? "active"
                    : "inactive";
                OnWarning("Unable to make ConfigEditor.exe " + activeStatus + " for " + destination);
            }
        }

        /// <summary>
        /// If only the source name exists, it is moved. If both exist and are identical, the source
        /// is deleted. If they differ, the destination is deleted and the source moved over it, so
        /// the source copy wins.
        /// </summary>
        private void HandleSourceFile(string source, string destination)
        {
            if (!IO.File.Exists(destination))
            {
                MoveFile(source, destination);
                return;
            }

            if (_fileSystemOperations.Compare.FilesAreIdentical64(source, destination))
            {
                // A failed delete leaves both names in place and is logged only at debug level;
                // the caller raises no warning, because the destination still exists.
                if (!FileSystemOperations.RobustDeleteFile(source))
                {
                    OnDebug("Unable to clean up " + source + " to clarify if the instance is active");
                }

                return;
            }

            if (!FileSystemOperations.RobustDeleteFile(destination))
            {
                OnDebug("Unable to clean up out of date file " + destination);
                return;
            }

            MoveFile(source, destination);
        }

        private void MoveFile(string source, string destination)
        {
            OnDebug("Moving " + source + " to " + destination);
            // A failed move is logged here, not thrown; UpdateConfigEditorExe then finds the
            // destination missing and warns a second time.
            try
            {
                IO.File.Move(source, destination);
            }
            catch (Exception exception)
            {
                OnWarning("Unable to move " + source + " to " + destination + ": " + exception.Message);
                OnDebug(exception);
            }
        }
    }
}
