using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.ActionData.Conditions
{
    public class RegistryKeyInstallationConditionFactory : ObservableOperationFactoryBase<RegistryKeyInstallationConditionInput, bool>
    {
        protected override IObservableOperation<bool> Create(RegistryKeyInstallationConditionInput configuration) => new RegistryKeyInstallationConditionAction(configuration);
    }
}
