using System;
using System.IO;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.IO;
using Epic.Release.IO;

namespace Epic.Release.Distributed.ActionWorkers.IO
{
    /// <summary>
    /// Locates a copy's source and destination directories and copies between them; a source that is not found or a
    /// destination that cannot be located is an error.
    /// </summary>
    public abstract class LocatedCopyActionBase : ObservableOperationBase
    {
        private readonly IDistributedFileInfo _sourceDirectory;
        private readonly IDistributedFileInfo _destinationDirectory;
        private readonly IDistributedFileLocator _locator;

        internal LocatedCopyActionBase(IDistributedFileInfo sourceDirectory, IDistributedFileInfo destinationDirectory, IDistributedFileLocator locator, IFileSystemOperations fileSystemOperations)
        {
            _sourceDirectory = sourceDirectory;
            _destinationDirectory = destinationDirectory;
            _locator = locator ?? throw new ArgumentNullException(nameof(locator));
            FileSystemOperations = fileSystemOperations ?? throw new ArgumentNullException(nameof(fileSystemOperations));
        }

        protected IFileSystemOperations FileSystemOperations { get; }

        public override void Execute()
        {
            string source;
            string destination;
            using (SubscribeTo(_locator))
            {
                source = _locator.ResolvePath(_sourceDirectory);
                destination = _locator.ResolvePath(_destinationDirectory);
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

            Copy(source, destination);
        }

        protected abstract void Copy(string source, string destination);
    }
}
