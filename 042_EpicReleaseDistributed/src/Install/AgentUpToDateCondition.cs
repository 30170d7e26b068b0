/*
 * Ties the up-to-date check's action factory and configuration into a single condition type.
 */
using Epic.Release.Distributed.ActionData.Conditions;

namespace Epic.Release.Distributed.Install;

public class AgentUpToDateCondition : ConditionBase<AgentUpToDateConditionActionFactory, AgentUpToDateConditionConfiguration>
{
}
