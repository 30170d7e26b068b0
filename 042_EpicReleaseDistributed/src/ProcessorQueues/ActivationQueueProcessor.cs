using System;
using System.Threading;
using System.Threading.Tasks;
using Epic.Release.Distributed.ActionJobs;

namespace Epic.Release.Distributed.ProcessorQueues
{
    /// <summary>
    ///     Used to serially process activation jobs.
    /// </summary>
    public class ActivationQueueProcessor : ProcessorQueueBase<DistributedActionJob>
    {
        private readonly IClientContext _context;

        /// <summary>
        /// Appears in the error raised when this queue's RunAsync loop fails.
        /// </summary>
        public override string ActionDescription
        {
            get { return "processing activation queue"; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ActivationQueueProcessor"/> class.
        /// </summary>
        /// <param name="context">The client context.</param>
        /// <exception cref="ArgumentNullException">Thrown if <paramref name="context"/> is null.</exception>
        internal ActivationQueueProcessor(IClientContext context)
            : base(new Queue<DistributedActionJob>())
        {
            _context = context ?? throw new ArgumentNullException(nameof(context));
        }

        /// <inheritdoc />
        protected override async Task ProcessItemInternalAsync(DistributedActionJob item, CancellationToken token)
        {
            // Exceptions from the job are caught and reported by the base class, so one failing
            // activation does not stop the queue.
            await _context.ActionJobModule.ProcessJobAsync(item, token);
        }

        /// <inheritdoc />
        protected override void AddInternal(JobGrouping jobGroup)
        {
            // Jobs are added one by one and run one at a time, in the order the backing queue
            // yields them.
            foreach (DistributedActionJob job in jobGroup.Jobs)
            {
                _queue.Push(job);
            }
        }
    }
}
