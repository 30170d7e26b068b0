using System;
using System.Threading;
using System.Threading.Tasks;
using Epic.Release.Distributed.ActionJobs;

namespace Epic.Release.Distributed.ProcessorQueues
{
    /// <summary>
    /// The validation queue processor.
    /// </summary>
    public class ValidationQueueProcessor : ProcessorQueueBase<DistributedActionJob>
    {
        private readonly IClientContext _context;

        /// <inheritdoc />
        public override string ActionDescription => "processing validation queue";
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationQueueProcessor"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <exception cref="ArgumentNullException">If the context is null.</exception>
        internal ValidationQueueProcessor(IClientContext context)
            : base(new Queue<DistributedActionJob>())
        {
            _context = context ?? throw new ArgumentNullException(nameof(context));
        }

        /// <inheritdoc />
        protected override async Task ProcessItemInternalAsync(DistributedActionJob item, CancellationToken token)
        {
            await _context.ActionJobModule.ProcessJobAsync(item, token);
        }

        /// <inheritdoc />
        protected override void AddInternal(JobGrouping jobGroup)
        {
            // Groupings are split so that each job is queued and processed on its own. This queue
            // has no comparer, so duplicate jobs are all kept.
            foreach (var job in jobGroup.Jobs)
            {
                _queue.Push(job);
            }
        }
    }
}
