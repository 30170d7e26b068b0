using System;
using System.IO;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData.IO;
using Epic.Release.Distributed.IO;
using Epic.Release.IO;

namespace Epic.Release.Distributed.ActionWorkers.IO
{
    /// <summary>
    /// Copies a located source directory to a located destination with the data's copy options, first emptying the
    /// destination where the data asks for it.
    /// </summary>
    public class CopyDirectoryAction : LocatedCopyActionBase
    {
        private readonly ICopyDirectoryData _data;

        public CopyDirectoryAction(ICopyDirectoryData data)
            : this(data, new DistributedFileLocator(), new SystemFileSystemOperations())
        {
        }

        internal CopyDirectoryAction(ICopyDirectoryData data, IDistributedFileLocator locator, IFileSystemOperations fileSystemOperations)
            : base((data ?? throw new ArgumentNullException(nameof(data))).SourceDirectory, data.DestinationDirectory, locator, fileSystemOperations)
        {
            _data = data;
        }

        protected override void Copy(string source, string destination)
        {
            using (SubscribeTo(FileSystemOperations.Directory))
            {
                if (_data.DeleteBeforeCopy && Directory.Exists(destination))
                {
                    FileSystemOperations.Directory.ClearDirectory(destination);
                }

                OnVerbose($"Copying \"{source}\" to \"{destination}\".");
                FileSystemOperations.Directory.RobustCopyDirectory(source, destination, _data.CopyOptions);
            }
        }
    }
}
