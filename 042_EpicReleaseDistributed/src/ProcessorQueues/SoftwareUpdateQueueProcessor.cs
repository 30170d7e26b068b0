using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Epic.Release.Distributed.ActionJobs;

namespace Epic.Release.Distributed.ProcessorQueues
{
    /// <summary>
    /// The software update queue processor.
    /// </summary>
    public class SoftwareUpdateQueueProcessor : ProcessorQueueBase<JobGrouping>
    {
        /// <summary>
        /// One static comparer is shared by every instance and sets the priority queue's ordering.
        /// </summary>
        private static readonly IComparer<JobGrouping> _jobGroupingComparer = new JobGroupingAppComparer();
        private readonly IClientContext _context;

        /// <inheritdoc />
        public override string ActionDescription => "processing software update queue";

        /// <summary>
        /// Initializes a new instance of the <see cref="SoftwareUpdateQueueProcessor"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <exception cref="ArgumentNullException">If the context is null.</exception>
        internal SoftwareUpdateQueueProcessor(IClientContext context)
            : base(new PriorityQueue<JobGrouping>(_jobGroupingComparer))
        {
            _context = context ?? throw new ArgumentNullException(nameof(context));
        }

        /// <inheritdoc />
        protected override async Task ProcessItemInternalAsync(JobGrouping item, CancellationToken token)
        {
            await _context.ActionJobModule.ProcessJobsAsync(item, token);
        }

        /// <inheritdoc />
        protected override void AddInternal(JobGrouping jobGroup)
        {
            // Each grouping is queued whole and later handed to ProcessJobsAsync in a single call,
            // unlike the validation queue, which splits groupings into jobs.
            _queue.Push(jobGroup);
        }
    }
}
