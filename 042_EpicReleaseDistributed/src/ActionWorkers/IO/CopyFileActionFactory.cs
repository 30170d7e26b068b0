/*
 * Maps copy-file configuration to the operation that carries it out, so a caller holding only
 * configuration data can get a runnable operation.
 */
namespace Epic.Release.Distributed.ActionWorkers.IO
{
    using Epic.Release.Distributed.ActionData.IO;
    using Epic.Release.Diagnostics;

    /// <summary>
    /// Factory class for copy file operation.
    /// </summary>
    public class CopyFileActionFactory : ObservableOperationBuilderBase<ICopyFileData>
    {
        /// <inheritdoc />
        public override IObservableOperation Build(ICopyFileData configuration)
        {
            // A new action is built on every call, so each build is independent.
            return new CopyFileAction(configuration);
        }
    }
}
