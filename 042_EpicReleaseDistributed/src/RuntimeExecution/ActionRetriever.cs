using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.ClientApi;
using Epic.Release.Distributed.Executers;
using Epic.Release.Distributed.ProcessorQueues;
using Epic.Release.Distributed.WebRequests;

namespace Epic.Release.Distributed.RuntimeExecution
{
    /// <summary>
    /// Checks in for jobs: first posts the results kept from earlier runs, so that the server does not hand out again
    /// what finished, then asks for this machine's actions and queues those not already run to completion on the
    /// queue each names. The run context ends the run once the queues have run dry.
    /// </summary>
    public class ActionRetriever : RepeatableExecuterBase
    {
        internal const string GetActionsActionName = "getActions";

        private protected readonly IClientContext _context;
        private protected readonly IProcessorQueueCollection _processorQueues;
        private readonly IExecuter _resultPoster;
        private protected readonly IExecuterContext _executerContext;
        private readonly bool _isForcedExecute;

        public ActionRetriever(IProcessorQueueCollection processorQueues, IExecuter resultPoster, IExecuterContext executerContext, bool isForcedExecute)
            : this(ClientContextFactory.GetClientContext(), processorQueues, resultPoster, executerContext, isForcedExecute)
        {
        }

        internal ActionRetriever(IClientContext context, IProcessorQueueCollection processorQueues, IExecuter resultPoster, IExecuterContext executerContext, bool isForcedExecute)
        {
            _context = context ?? throw new ArgumentNullException(nameof(context));
            _processorQueues = processorQueues ?? throw new ArgumentNullException(nameof(processorQueues));
            _resultPoster = resultPoster ?? throw new ArgumentNullException(nameof(resultPoster));
            _executerContext = executerContext ?? throw new ArgumentNullException(nameof(executerContext));
            _isForcedExecute = isForcedExecute;
        }

        public override string ActionDescription => "retrieving actions from server";

        protected internal override async Task RunInternalAsync()
        {
            await _resultPoster.RunAsync();
            var queued = (await RetrieveAndQueueAsync(_isForcedExecute || _context.IsForce)).ActionJobs.Count();
            OnVerbose($"Queued {queued} action(s) from server.");
        }

        /// <summary>
        /// Asks for the actions and queues them (forced ones ahead of the others); returns the server's answer with
        /// the jobs that were queued.
        /// </summary>
        protected async Task<GetActionsResponse> RetrieveAndQueueAsync(bool isForce)
        {
            var response = await _context.WebRequestRunner.ExecuteWebRequestAsync<GetActionsResponse>(new GetActions(isForce)) ?? new GetActionsResponse();
            var jobs = (response.ActionJobs ?? Enumerable.Empty<DistributedActionJob>())
                .Where(job => !_context.ActionJobModule.HasCompletedResult(job.Id))
                .ToList();

            foreach (var jobsOfQueue in jobs.GroupBy(job => job.QueueTypeName))
            {
                var queue = _processorQueues.GetQueue(jobsOfQueue.Key);
                await queue.AddAsync(new JobGrouping { Application = isForce ? Application.None : Application.NotSet, Jobs = jobsOfQueue.ToList() }, _executerContext.CancellationToken);
            }

            response.ActionJobs = jobs;
            return response;
        }

        private class GetActions : WebRequestBase
        {
            private readonly bool _isForce;

            public GetActions(bool isForce) : base(GetActionsActionName)
            {
                _isForce = isForce;
            }

            public override string GetRequestParameterString() => _isForce.ToString();

            public override string ToString() => "Get actions.";
        }
    }
}
