using System;

namespace Epic.Release.Distributed.ProcessorQueues
{
    /// <summary>
    /// Container for different job queues, corresponding to different action types
    /// </summary>
    public class DistributedJobQueueCollection : ProcessorQueueCollectionBase
    {
        private readonly ParallelProcessorQueue _parallelProcessorQueue;
        private bool _disposed;        

        /// <summary>
        /// Initializes a new instance of the <see cref="DistributedJobQueueCollection"/> class.
        /// </summary>
        public DistributedJobQueueCollection()
            : this(ClientContextFactory.GetClientContext())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DistributedJobQueueCollection"/> class.
        /// </summary>
        /// <param name="context">The client context, needed for the job processors.</param>
        /// <exception cref="ArgumentNullException">Thrown if <paramref name="context"/> is null.</exception>
        internal DistributedJobQueueCollection(IClientContext context)
        {
            // Checked before any queue is created, so a null context leaves no partly built
            // collection.
            if (context == null)
            {
                throw new ArgumentNullException(nameof(context));
            }

            // Queues are keyed by full type name, so each processor type appears once. All four
            // run their own RunAsync loops concurrently.
            AddQueue(new SoftwareUpdateQueueProcessor(context));
            AddQueue(new ActivationQueueProcessor(context));
            AddQueue(new ValidationQueueProcessor(context));

            // A reference is kept so Dispose can release this queue. The other processors are
            // released only through the base class.
            _parallelProcessorQueue = new ParallelProcessorQueue();
            AddQueue(_parallelProcessorQueue);            
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            // Repeated Dispose calls return here. The base class is still called once so it can
            // release its finished-event.
            if (_disposed)
            {
                return;
            }
            if (disposing)
            {
                _parallelProcessorQueue.Dispose();
            }           

            base.Dispose(disposing);
            _disposed = true;
        }
    }
}
