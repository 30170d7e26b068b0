using Epic.Release.Diagnostics;
using Epic.Release.IO;

namespace Epic.Release.Distributed.Actions.IO
{
    /// <summary>
    /// Deletes the file at the computed destination path.
    /// </summary>
    public class DeleteFileAtDynamicLocationFactory : ObservableOperationFactoryBase<DeleteFileAtDynamicLocationModel>
    {
        /// <inheritdoc/>
        protected override IObservableOperation Create(DeleteFileAtDynamicLocationModel configuration)
            => new DeleteFileAtDynamicLocation(configuration, new SystemFileSystemInfoFactory());
    }
}
