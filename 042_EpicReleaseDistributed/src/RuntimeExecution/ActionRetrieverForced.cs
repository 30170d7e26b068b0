using System.Threading.Tasks;
using Epic.Release.Distributed.Executers;
using Epic.Release.Distributed.ProcessorQueues;

namespace Epic.Release.Distributed.RuntimeExecution
{
    /// <summary>
    /// Between check-ins: when an application asked for a forced update (ForceAppUpdateList, written through the
    /// agent's API), asks the server for the forced actions at once and queues them.
    /// </summary>
    public class ActionRetrieverForced : ActionRetriever
    {
        private readonly IClientContext _context;

        public ActionRetrieverForced(IProcessorQueueCollection processorQueues, IExecuter resultPoster, IExecuterContext executerContext, bool isForcedExecute)
            : this(ClientContextFactory.GetClientContext(), processorQueues, resultPoster, executerContext, isForcedExecute)
        {
        }

        internal ActionRetrieverForced(IClientContext context, IProcessorQueueCollection processorQueues, IExecuter resultPoster, IExecuterContext executerContext, bool isForcedExecute)
            : base(context, processorQueues, resultPoster, executerContext, isForcedExecute)
        {
            _context = context;
        }

        public override string ActionDescription => "retrieving forced actions from server";

        protected internal override async Task RunInternalAsync()
        {
            var forcedApps = _context.RegistryModule.ReadForcedUpdateApps();
            if (forcedApps.Item1.Count == 0 && forcedApps.Item2.Count == 0)
            {
                return;
            }

            var queued = await RetrieveAndQueueAsync(true);
            OnVerbose($"Queued {queued} forced action(s) from server.");
        }
    }
}
