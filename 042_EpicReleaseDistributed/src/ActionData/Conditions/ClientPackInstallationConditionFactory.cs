using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.ActionData.Conditions
{
    public class ClientPackInstallationConditionFactory : ObservableOperationFactoryBase<ClientPackInstallationData, bool>
    {
        protected override IObservableOperation<bool> Create(ClientPackInstallationData configuration) => new ClientPackInstallationConditionAction(configuration);
    }
}
