/*
 * Maps copy-directory configuration to the operation that carries it out, so a caller holding only
 * configuration data can get a runnable operation.
 */
namespace Epic.Release.Distributed.ActionWorkers.IO
{
    using Epic.Release.Distributed.ActionData.IO;
    using Epic.Release.Diagnostics;

    /// <summary>
    /// Factory class for copy directory operation.
    /// </summary>
    public class CopyDirectoryActionFactory : ObservableOperationBuilderBase<ICopyDirectoryData>
    {
        /// <inheritdoc />
        public override IObservableOperation Build(ICopyDirectoryData configuration)
        {
            // A new action is built on every call, so built operations share nothing with each
            // other.
            return new CopyDirectoryAction(configuration);
        }
    }
}
