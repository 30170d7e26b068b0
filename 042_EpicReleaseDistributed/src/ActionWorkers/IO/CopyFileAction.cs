using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData.IO;
using Epic.Release.Distributed.IO;
using Epic.Release.IO;

namespace Epic.Release.Distributed.ActionWorkers.IO
{
    /// <summary>
    /// Copies the files of a located source directory that match the search patterns (all files without patterns)
    /// into a located destination directory, overwriting files there.
    /// </summary>
    public class CopyFileAction : ObservableOperationBase
    {
        private readonly ICopyFileData _data;
        private readonly IDistributedFileLocator _locator;
        private readonly IFileSystemOperations _fileSystemOperations;

        public CopyFileAction(ICopyFileData data)
            : this(data, new DistributedFileLocator(), new SystemFileSystemOperations())
        {
        }

        internal CopyFileAction(ICopyFileData data, IDistributedFileLocator locator, IFileSystemOperations fileSystemOperations)
        {
            _data = data ?? throw new ArgumentNullException(nameof(data));
            _locator = locator ?? throw new ArgumentNullException(nameof(locator));
            _fileSystemOperations = fileSystemOperations ?? throw new ArgumentNullException(nameof(fileSystemOperations));
        }

        public override void Execute()
        {
            string source;
            string destination;
            using (SubscribeTo(_locator))
            {
                source = _locator.ResolvePath(_data.SourceDirectory);
                destination = _locator.ResolvePath(_data.DestinationDirectory);
            }

            if (string.IsNullOrEmpty(source) || !Directory.Exists(source))
            {
                OnError(new ErrorData(new DirectoryNotFoundException("The source directory could not be located."), string.Empty, ErrorDataType.Instance, source));
                return;
            }

            if (string.IsNullOrEmpty(destination))
            {
                OnError(new ErrorData(new DirectoryNotFoundException("The destination directory could not be located."), string.Empty, ErrorDataType.Instance, destination));
                return;
            }

            Directory.CreateDirectory(destination);
            var patterns = _data.SearchPatterns?.Where(p => !string.IsNullOrWhiteSpace(p)).ToList();
            var files = (patterns == null || patterns.Count == 0 ? new List<string> { "*" } : patterns)
                .SelectMany(pattern => Directory.EnumerateFiles(source, pattern, SearchOption.TopDirectoryOnly))
                .Distinct(StringComparer.OrdinalIgnoreCase);
            using (SubscribeTo(_fileSystemOperations.File))
            {
                foreach (var file in files)
                {
                    var target = Path.Combine(destination, Path.GetFileName(file));
                    OnVerbose($"Copying \"{file}\" to \"{target}\".");
                    _fileSystemOperations.File.CopyFile(file, target);
                }
            }
        }
    }
}
