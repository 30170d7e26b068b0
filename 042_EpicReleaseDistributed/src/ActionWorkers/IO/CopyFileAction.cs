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
    public class CopyFileAction : LocatedCopyActionBase
    {
        private readonly ICopyFileData _data;

        public CopyFileAction(ICopyFileData data)
            : this(data, new DistributedFileLocator(), new SystemFileSystemOperations())
        {
        }

        internal CopyFileAction(ICopyFileData data, IDistributedFileLocator locator, IFileSystemOperations fileSystemOperations)
            : base((data ?? throw new ArgumentNullException(nameof(data))).SourceDirectory, data.DestinationDirectory, locator, fileSystemOperations)
        {
            _data = data;
        }

        protected override void Copy(string source, string destination)
        {
            Directory.CreateDirectory(destination);
            var patterns = _data.SearchPatterns?.Where(p => !string.IsNullOrWhiteSpace(p)).ToList();
            var files = (patterns == null || patterns.Count == 0 ? new List<string> { "*" } : patterns)
                .SelectMany(pattern => Directory.EnumerateFiles(source, pattern, SearchOption.TopDirectoryOnly))
                .Distinct(StringComparer.OrdinalIgnoreCase);
            using (SubscribeTo(FileSystemOperations.File))
            {
                foreach (var file in files)
                {
                    var target = Path.Combine(destination, Path.GetFileName(file));
                    OnVerbose($"Copying \"{file}\" to \"{target}\".");
                    FileSystemOperations.File.CopyFile(file, target);
                }
            }
        }
    }
}
