/*
 * Resolves the EpicBase folder from the model's locator data, then clears either the whole folder
 * or a chosen set of its immediate subdirectories. SubPaths and IncludeSubPaths pick between an
 * allow-list and a deny-list of child directory names. Each selected path is handed to
 * ClearDirectory, with progress reported as verbose messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData.Locators;
using Epic.Release.IO;

namespace Epic.Release.Distributed.Actions.Common
{
    /// <summary>
    /// Clean up the EpicBase folder
    /// </summary>
    internal class CleanupEpicBase : ObservableOperationBase
    {
        private readonly CleanupEpicBaseModel _model;
        private readonly IFileSystemDirectoryOperations _fileSystemDirectoryOperations;
        private readonly IFileSystemInfoFactory _fileInfo;

        /// <inheritdoc />
        public CleanupEpicBase(CleanupEpicBaseModel model)
            : this(model, new SystemFileSystemOperations().Directory, new SystemFileSystemInfoFactory())
        {
        }

        /// <inheritdoc />
        internal CleanupEpicBase(CleanupEpicBaseModel model, IFileSystemDirectoryOperations fileSystemDirectoryOperations, IFileSystemInfoFactory factory)
        {
            _fileSystemDirectoryOperations = fileSystemDirectoryOperations ?? throw new ArgumentNullException(nameof(fileSystemDirectoryOperations));
            _model = model ?? throw new ArgumentNullException(nameof(model));
            _fileInfo = factory ?? throw new ArgumentNullException(nameof(factory));
        }

        /// <inheritdoc />
        public override void Execute()
        {
            // The evaluator is subscribed so its diagnostics reach this operation's observers.
            var locatorEvaluator = new LocatorEvaluator(_model.EpicBaseLocator);
            string epicBasePath;
            using (SubscribeTo(locatorEvaluator))
            {
                epicBasePath = locatorEvaluator.Execute();
            }
            // A null, empty or whitespace path ends the action without raising an error.
            if (string.IsNullOrWhiteSpace(epicBasePath))
            {
                OnVerbose("No path located for the EpicBase, nothing will be cleaned up");
                return; // Not a fail as some platforms (windows) does not have an epicbase
            }
            var pathsToClean = new List<string>();
            // An empty SubPaths list is treated like null, so the whole EpicBase is cleared and
            // IncludeSubPaths is ignored.
            if (_model.SubPaths != null && _model.SubPaths.Any())
            {
                // Names are matched against each directory's Name with the set's default
                // case-sensitive comparison, and only direct child directories are enumerated, so
                // loose files in EpicBase are never added in this mode.
                var desiredDirectory = new HashSet<string>(_model.SubPaths);
                foreach (IDirectoryInfo dir in _fileInfo.GetDirectory(epicBasePath).EnumerateDirectories())
                {
                    // Example: with SubPaths Logs and Cache and children Logs, Data and Cache,
                    // this clears Logs and Cache when IncludeSubPaths is true, and only Data when
                    // it is false.
                    if (desiredDirectory.Contains(dir.Name) && _model.IncludeSubPaths)
                    {
                        pathsToClean.Add(dir.FullName);
                        continue;
                    }

                    if (!_model.IncludeSubPaths && !desiredDirectory.Contains(dir.Name))
                    {
                        pathsToClean.Add(dir.FullName);
                    }
                }
            }
            else
            {
                pathsToClean.Add(epicBasePath);
            }
            foreach (string path in pathsToClean)
            {
                OnVerbose("Deleting files at: " + path);
                _fileSystemDirectoryOperations.ClearDirectory(path);
            }
            // The list is empty here only in subpath mode, when no child directory matched the
            // rules.
            if (!pathsToClean.Any())
            {
                OnVerbose("No files found to delete");
            }
        }
    }
}
