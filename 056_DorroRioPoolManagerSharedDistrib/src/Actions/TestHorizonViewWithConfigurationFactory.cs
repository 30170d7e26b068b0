using Epic.Release.Diagnostics;

namespace DorroRio.PoolManager.Shared.Distributed.Actions
{
    /// <summary>
    ///     Represents a check that Horizon Client is installed.
    /// </summary>
    public class TestHorizonViewWithConfigurationFactory : ObservableOperationFactoryBase<TestHorizonViewConfiguration>
    {
        /// <inheritdoc />
        protected override IObservableOperation Create(TestHorizonViewConfiguration configuration)
        {
            // Lets the caller choose whether Omnissa Horizon is acceptable, unlike the older
            // factory.
            return new TestHorizonView(configuration);
        }
    }
}
