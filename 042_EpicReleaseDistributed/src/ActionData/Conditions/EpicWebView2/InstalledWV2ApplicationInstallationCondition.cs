namespace Epic.Release.Distributed.ActionData.Conditions.EpicWebView2
{
    public class InstalledWV2ApplicationInstallationCondition : ConditionBase<InstalledWV2ApplicationInstallationConditionFactory, InstalledWV2ApplicationInstallationConditionInput>
    {
    }
}
