namespace Epic.Release.Distributed.ActionJobs
{
    public interface IDistributedOperationResult
    {
        DistributedActionStatus? Status { get; }
        object Result { get; }
    }
}
