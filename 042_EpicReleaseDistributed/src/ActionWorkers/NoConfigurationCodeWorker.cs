using System.Linq;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;

namespace Epic.Release.Distributed.ActionWorkers
{
  /// <summary>
  /// Code Worker class exclusively for reading Code Deploy actions from release_kbtd
  /// which don't have a separate release_config2 file.
  /// </summary>
  [System.Obsolete("This class is retained for backwards compatibility with " +
                   "actions created with older Kuiper versions.")]
  public sealed class NoConfigurationCodeWorker : CodeWorker
  {
    /// <summary>
    /// Deserializes the Worker from an existing Job.
    /// </summary>
    /// <param name="job"><see cref="DistributedActionJob"/> from release_kbtd.</param>
    /// <param name="distributedActionWorkerContext"> Module context information needed for if the worker needs to execute a Distributed Action.</param>
    public NoConfigurationCodeWorker(DistributedActionJob job,
      IDistributedActionWorkerContext distributedActionWorkerContext) :
      base(job, distributedActionWorkerContext)
    {
    }
  }
}
