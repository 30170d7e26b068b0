using System.Threading;
using System.Threading.Tasks;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionJobs;

namespace Epic.Release.Distributed
{
    public interface IDistributedActionWorker : IAutomationObservable
    {
        DistributedActionJob Job { get; }
        int MaxMessageLength { get; }
        int MaxMessages { get; }
        Task<DistributedResult> Run(CancellationToken token);
    }
}
