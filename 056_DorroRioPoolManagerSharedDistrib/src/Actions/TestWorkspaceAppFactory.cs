using Epic.Release.Diagnostics;

namespace DorroRio.PoolManager.Shared.Distributed.Actions
{
    /// <summary>
    ///     Represents a check that ICA Client is installed.
    /// </summary>
    public class TestWorkspaceAppFactory : ObservableOperationFactoryBase
    {
        /// <inheritdoc />
        public override IObservableOperation Create()
        {
            // Always uses the real registry through the parameterless constructor.
            return new TestWorkspaceApp();
        }
    }
}
