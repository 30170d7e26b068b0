/*
 * Adapts the generic download worker to DownloadFileData by supplying a DownloadAgent request, and
 * passes the job and context straight to the base class.
 */
using System.Threading;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.WebRequests;

namespace Epic.Release.Distributed.ActionWorkers
{
  public class DownloadAgentWorker : EcsmDownloadWorkerBase<DownloadFileData>
  {
    public DownloadAgentWorker(DistributedActionJob job, IDistributedActionWorkerContext distributedActionWorkerContext)
      : base(job, distributedActionWorkerContext)
    {
    }

    protected override IDownloadRequest GetDownloadRequest(CancellationToken cancellationToken)
    {
      // Each call builds a new request bound to the caller's cancellation token.
      return new DownloadAgent(cancellationToken);
    }
  }
}
