namespace Epic.Release.Distributed.ActionData.Conditions
{
    public class ClientPackInstallationCondition : ConditionBase<ClientPackInstallationConditionFactory, ClientPackInstallationData>
    {

    }
}
