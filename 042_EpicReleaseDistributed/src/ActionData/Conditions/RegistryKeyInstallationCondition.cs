namespace Epic.Release.Distributed.ActionData.Conditions
{
    public class RegistryKeyInstallationCondition : ConditionBase<RegistryKeyInstallationConditionFactory, RegistryKeyInstallationConditionInput>
    {
    }
}
