using Epic.Release.Diagnostics;

namespace DorroRio.PoolManager.Shared.Distributed.Actions
{
    /// <summary>
    ///     Represents a check that Horizon Client is installed.
    /// </summary>
    [System.Obsolete("Required for backwards compatibility")]
    public class TestHorizonViewFactory : ObservableOperationFactoryBase
    {
        /// <inheritdoc />
        public override IObservableOperation Create()
        {
            // Uses the parameterless constructor, which always requires the VMware version of
            // Horizon.
            return new TestHorizonView();
        }
    }
}
