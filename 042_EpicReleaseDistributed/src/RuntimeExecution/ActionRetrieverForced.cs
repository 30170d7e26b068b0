using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Epic.Release.Distributed.AppSync.Threading;
using Epic.Release.Distributed.ClientApi;
using Epic.Release.Distributed.Executers;
using Epic.Release.Distributed.ProcessorQueues;
using Epic.Release.Threading.Global;

namespace Epic.Release.Distributed.RuntimeExecution
{
    /// <summary>
    /// Between check-ins: when an application asked for a forced update (ForceAppUpdateList, written through the
    /// agent's API, which then sets ForceServiceUpdateEventWaitHandle to wake this pass), asks the server for the
    /// forced actions at once and queues them; once they have run, the application status API handler stores the
    /// outcome for each application and signals it.
    /// </summary>
    public class ActionRetrieverForced : ActionRetriever
    {
        public ActionRetrieverForced(IProcessorQueueCollection processorQueues, IExecuter resultPoster, IExecuterContext executerContext, bool isForcedExecute)
            : this(ClientContextFactory.GetClientContext(), processorQueues, resultPoster, executerContext, isForcedExecute)
        {
        }

        internal ActionRetrieverForced(IClientContext context, IProcessorQueueCollection processorQueues, IExecuter resultPoster, IExecuterContext executerContext, bool isForcedExecute)
            : base(context, processorQueues, resultPoster, executerContext, isForcedExecute)
        {
        }

        public override string ActionDescription => "retrieving forced actions from server";

        protected internal override async Task RunInternalAsync()
        {
            Tuple<IReadOnlyList<Application>, IReadOnlyList<string>> forcedApps;
            // The event is opened before the list is read, so a request queued in between still wakes this pass.
            using (IGlobalEventWaitHandle requested = new ForceServiceUpdateEventWaitHandle())
            {
                forcedApps = _context.RegistryModule.ReadForcedUpdateApps();
                if (forcedApps.Item1.Count == 0 && forcedApps.Item2.Count == 0)
                {
                    try
                    {
                        await requested.WaitAsync(_executerContext.CancellationToken);
                    }
                    catch (OperationCanceledException)
                    {
                        // The agent stops while no request is pending.
                        return;
                    }

                    forcedApps = _context.RegistryModule.ReadForcedUpdateApps();
                }
            }

            if (forcedApps.Item1.Count == 0 && forcedApps.Item2.Count == 0)
            {
                return;
            }

            var response = await RetrieveAndQueueAsync(true);
            var jobs = response.ActionJobs.ToList();
            OnVerbose($"Queued {jobs.Count} forced action(s) from server.");

            // With nothing to run, the server's answer stands (no updates, not subscribed); otherwise the jobs decide.
            var result = response.ForceUpdateResult;
            if (jobs.Count > 0)
            {
                await _processorQueues.DoOnAllFinishedAsync(() => { }, _executerContext.CancellationToken);
                result = jobs.All(job => _context.ActionJobModule.HasCompletedResult(job.Id))
                    ? ForceUpdateResult.SucceededWithUpdates
                    : ForceUpdateResult.FailedWithUpdates;
            }

            _context.ApplicationStatusApiHandler.SetForcedUpdateResults(forcedApps, result);
        }
    }
}
