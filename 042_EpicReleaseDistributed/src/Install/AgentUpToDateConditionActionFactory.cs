/*
 * Builds the up-to-date check for each configuration and pairs it with the client context that
 * ClientContextFactory returns at the time the check is created.
 */
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Install;

public class AgentUpToDateConditionActionFactory : ObservableOperationFactoryBase<AgentUpToDateConditionConfiguration, bool>
{
    protected override IObservableOperation<bool> Create(AgentUpToDateConditionConfiguration configuration)
    {
        return new AgentUpToDateConditionAction(configuration, ClientContextFactory.GetClientContext());
    }
}
