namespace Epic.Release.Distributed.ActionData
{
    /// <summary>
    /// Marks a data transfer object that carries a job's parameters to a Satellite worker.
    /// </summary>
    public interface IDistributedActionData
    {
    }
}
