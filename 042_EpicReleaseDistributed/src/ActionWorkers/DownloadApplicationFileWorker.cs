/*
 * Downloads an application file for a job. The base worker asks for a request, and this worker
 * builds one from the file id in the data, the job id, the cancellation token and the data's
 * connection-limit flag.
 */
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.WebRequests;
using System.Threading;

namespace Epic.Release.Distributed.ActionWorkers
{
  public class DownloadApplicationFileWorker : EcsmDownloadWorkerBase<DownloadApplicationFileData>
  {
    public DownloadApplicationFileWorker(DistributedActionJob job, IDistributedActionWorkerContext distributedActionWorkerContext)
      : base(job, distributedActionWorkerContext)
    {
    }

    protected override IDownloadRequest GetDownloadRequest(CancellationToken cancellationToken)
        => new DownloadApplicationFile(Data.ApplicationFileId, Job.Id, cancellationToken, Data.IgnoreMaxConnectionLimit);
  }
}
