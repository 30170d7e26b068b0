namespace Epic.Release.Net
{
    /// <summary>
    /// The answer to a latency request (what ILatencyOperationRunner in the distributed agent hands back).
    /// </summary>
    public interface ILatencyResponse
    {
    }
}
