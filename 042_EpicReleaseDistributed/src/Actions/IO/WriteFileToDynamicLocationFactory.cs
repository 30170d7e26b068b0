using Epic.Release.Diagnostics;
using Epic.Release.IO;

namespace Epic.Release.Distributed.Actions.IO
{
    /// <summary>
    /// Writes a file with the supplied contents to the computed destination path on VPS and Regions.
    /// </summary>
    public class WriteFileToDynamicLocationFactory : ObservableOperationFactoryBase<WriteFileToDynamicLocationModel>
    {
        /// <inheritdoc/>
        protected override IObservableOperation Create(WriteFileToDynamicLocationModel configuration)
            => new WriteFileToDynamicLocation(configuration, new SystemFileSystemInfoFactory());
    }
}
