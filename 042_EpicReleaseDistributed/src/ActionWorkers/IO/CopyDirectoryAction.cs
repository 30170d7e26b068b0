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
    public class CopyDirectoryAction : ObservableOperationBase
    {
        private readonly ICopyDirectoryData _data;
        private readonly IDistributedFileLocator _locator;
        private readonly IFileSystemOperations _fileSystemOperations;

        public CopyDirectoryAction(ICopyDirectoryData data)
            : this(data, new DistributedFileLocator(), new SystemFileSystemOperations())
        {
        }

        internal CopyDirectoryAction(ICopyDirectoryData data, IDistributedFileLocator locator, IFileSystemOperations fileSystemOperations)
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

            using (SubscribeTo(_fileSystemOperations.Directory))
            {
                if (_data.DeleteBeforeCopy && Directory.Exists(destination))
                {
                    _fileSystemOperations.Directory.ClearDirectory(destination);
                }

                OnVerbose($"Copying \"{source}\" to \"{destination}\".");
                _fileSystemOperations.Directory.RobustCopyDirectory(source, destination, _data.CopyOptions);
            }
        }
    }
}
