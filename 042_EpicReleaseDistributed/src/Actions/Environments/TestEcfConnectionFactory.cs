/*
 * Maps the serializable connection-test model onto the operation model, passing the environment
 * array and skip flag through unchanged, and returns a new TestEcfConnectionOperation on each
 * call.
 */
using Epic.Release.Communication.OperationalDatabase.Configuration;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Actions.Environments
{
    public class TestEcfConnectionFactory : ObservableOperationFactoryBase<TestEcfConnectionModel>
    {
        protected override IObservableOperation Create(TestEcfConnectionModel configuration)
        {
            var model = new TestEcfConnectionOperationModel
            {
                Environments = configuration.Environments,
                ShouldSkip = configuration.ShouldSkip
            };

            return new TestEcfConnectionOperation(model);
        }
    }
}
