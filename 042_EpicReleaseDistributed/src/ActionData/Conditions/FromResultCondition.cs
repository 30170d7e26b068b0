namespace Epic.Release.Distributed.ActionData.Conditions
{
    public class FromResultCondition : ConditionBase<FromResultConditionFactory, FromResultConditionInput>
    {
    }
}
