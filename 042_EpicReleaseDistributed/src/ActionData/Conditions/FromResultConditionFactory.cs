using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.ActionData.Conditions
{
    public class FromResultConditionFactory : ObservableOperationFactoryBase<FromResultConditionInput, bool>
    {
        protected override IObservableOperation<bool> Create(FromResultConditionInput configuration) => new FromResultConditionAction(configuration);
    }
}
