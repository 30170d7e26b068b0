/*
 * Locates dotnet.exe by searching the directories in the process PATH and then the machine PATH,
 * taking the first file that exists. If none exists, it falls back to the dotnet folder under
 * Program Files. Environment reads and file checks go through injected delegates and a file-info
 * factory. The public constructor wires these to the real environment and file system.
 */
using System;
using Epic.Release.Diagnostics;
using Epic.Release.IO;

namespace Epic.Release.Administration
{
    /// <inheritdoc />
    internal class DotNetExeFinder : AutomationObservableBase, IDotNetExeFinder
    {
        private const string DotNetExeName = "dotnet.exe";
        private const string PathEnvironmentVariableName = "PATH";

        private readonly IFileSystemInfoFactory _fileSystemInfoFactory;
        private readonly Func<string, EnvironmentVariableTarget, string> _getEnvironmentVariableDelegate;
        private readonly Func<string> _getProgramFilesPathDelegate;

        public DotNetExeFinder() : this(
            new SystemFileSystemInfoFactory(),
            Environment.GetEnvironmentVariable,
            () => Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles))
        {
        }

        /// <summary>
        /// All three dependencies are required; null throws ArgumentNullException.
        /// </summary>
        internal DotNetExeFinder(
            IFileSystemInfoFactory fileSystemInfoFactory,
            Func<string, EnvironmentVariableTarget, string> getEnvironmentVariableDelegate,
            Func<string> getProgramFilesPathDelegate)
        {
            _fileSystemInfoFactory = fileSystemInfoFactory ?? throw new ArgumentNullException(nameof(fileSystemInfoFactory));
            _getEnvironmentVariableDelegate = getEnvironmentVariableDelegate ?? throw new ArgumentNullException(nameof(getEnvironmentVariableDelegate));
            _getProgramFilesPathDelegate = getProgramFilesPathDelegate ?? throw new ArgumentNullException(nameof(getProgramFilesPathDelegate));
        }

        /// <summary>
        /// The order matters: process PATH is searched before machine PATH, so an entry added to
        /// the process wins. The user-level PATH is not searched.
        /// </summary>
        private static readonly EnvironmentVariableTarget[] EnvironmentVariableTargetsToCheck =
        {
            EnvironmentVariableTarget.Process,
            EnvironmentVariableTarget.Machine
        };

        /// <inheritdoc />
        public bool TryFindDotNetPath(out string dotNetPath)
        {
            // Stays null whenever the method returns false.
            dotNetPath = null;

            // check within PATH environment variables (Process, and Machine)
            foreach (EnvironmentVariableTarget environmentVariableTarget in EnvironmentVariableTargetsToCheck)
            {
                string pathsInEnvironmentVariable = GetPathEnvironmentVariable(environmentVariableTarget);

                // A PATH that is unset or blank for this target is skipped with a debug message,
                // and the search moves on to the next target.
                if (string.IsNullOrWhiteSpace(pathsInEnvironmentVariable))
                {
                    OnDebug($"Environment variable {PathEnvironmentVariableName} not found in target {environmentVariableTarget}.");
                    continue;
                }

                // Entries are neither trimmed nor filtered, so an empty entry is still combined
                // with the exe name and checked.
                string[] paths = pathsInEnvironmentVariable.Split(';');

                foreach (string path in paths)
                {
                    string possibleDotNetPath = FileSystemOperations.CombinePath(path, DotNetExeName);
                    IFileInfo dotNetExeFileInfo = _fileSystemInfoFactory.GetFile(possibleDotNetPath);

                    // The first existing file ends the whole search; later entries and targets are
                    // not examined.
                    if (dotNetExeFileInfo.Exists)
                    {
                        OnDebug("dotnet.exe found at " + possibleDotNetPath);
                        dotNetPath = possibleDotNetPath;
                        return true;
                    }
                }
            }

            OnVerbose("dotnet.exe not found in environment variable PATH.");

            // if it is not found yet, let's take a look within ProgramFiles directory by default.
            string defaultDotNetLocation = GetDefaultDotNetPath();
            // The fallback path is checked even if PATH was missing for both targets.
            IFileInfo defaultDotNetFileInfo = _fileSystemInfoFactory.GetFile(defaultDotNetLocation);

            if (defaultDotNetFileInfo.Exists)
            {
                OnDebug("dotnet.exe found at " + defaultDotNetLocation);
                dotNetPath = defaultDotNetLocation;
                return true;
            }

            return false;
        }

        private string GetPathEnvironmentVariable(EnvironmentVariableTarget environmentVariableTarget)
        {
            string paths = _getEnvironmentVariableDelegate.Invoke(PathEnvironmentVariableName, environmentVariableTarget);
            return paths;
        }

        private string GetDefaultDotNetPath()
        {
            // Joins three parts: the Program Files folder returned by the delegate, "dotnet" and
            // the exe name.
            string defaultDotNetLocation = FileSystemOperations.CombinePath(
                _getProgramFilesPathDelegate.Invoke(), "dotnet", DotNetExeName);
            return defaultDotNetLocation;
        }
    }
}
