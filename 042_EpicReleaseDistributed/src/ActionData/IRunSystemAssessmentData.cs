namespace Epic.Release.Distributed.ActionData
{
    public interface IRunSystemAssessmentData : IDistributedActionData
    {
        string Context { get; }
    }
}
