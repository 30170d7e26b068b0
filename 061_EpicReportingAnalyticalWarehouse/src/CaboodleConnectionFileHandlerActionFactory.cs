using Epic.Release.Diagnostics;

namespace Epic.Reporting.Analytical.Warehouse.Distributed
{
    /// <summary>
    /// The factory for the action that moves and opens connection files for the warehouse installer.
    /// </summary>
    public class CaboodleConnectionFileHandlerActionFactory : ObservableOperationBuilderBase<CaboodleConnectionFileHandlerData>
    {
        /// <inheritdoc />
        public override IObservableOperation Build(CaboodleConnectionFileHandlerData configuration)
        {
            // Uses the convenience constructor, so the action always gets the real file system,
            // locator and file info factory.
            return new CaboodleConnectionFileHandlerAction(configuration);
        }
    }
}
