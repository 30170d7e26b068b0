/*
 * Runs a validation set built from the job's data and returns its results serialized as JSON
 * inside a distributed result. The work runs synchronously, so the returned task is already
 * complete and the cancellation token is never checked.
 */
using System.Threading;

using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.AppSync;
using Epic.Release.Data;
using Epic.Release.Validation;

namespace Epic.Release.Distributed.ActionWorkers
{
	public class ValidationWorker : DistributedActionWorkerBase<ValidationData>
	{
		public ValidationWorker(DistributedActionJob job, IDistributedActionWorkerContext distributedActionWorkerContext) 
			: base(job, distributedActionWorkerContext)
		{
		}

		protected override System.Threading.Tasks.Task<DistributedResult> RunInternalAsync(CancellationToken token)
		{
			ValidationResultSet results = RunValidationSet();
			// The status is always Success, whatever the result set contains. Any validation
			// failures reach the caller only through DataString.
			DistributedResult result = new(Job.Id, DistributedActionStatus.Success)
			{ 
				DataString = JsonSerializationHelper.ConvertToJson(results)
			};
 			return System.Threading.Tasks.Task.FromResult(result);
		}

		/// <summary>
		/// Because this method is virtual, an override can supply a result set without running the
		/// validation set.
		/// </summary>
		internal virtual ValidationResultSet RunValidationSet()
		{
			ValidationSetRunner validationRunner = new(Data);
			return validationRunner.Run();
		}
	}
}
