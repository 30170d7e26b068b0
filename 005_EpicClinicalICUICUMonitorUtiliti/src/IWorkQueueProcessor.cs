/*
 * A work unit is processed with a CancellationToken. A processor enqueues units under string queue
 * identifiers, can destroy one queue or dispose everything, and raises an event carrying a string
 * and an exception.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities {
    public interface IWorkQueueProcessorWorkUnit {
        void ProcessUnit(CancellationToken token);
    }

    public interface IWorkQueueProcessor<T> where T : IWorkQueueProcessorWorkUnit {
        void Enqueue(string queueIdentifier, T workUnit);
        void DestroyQueue(string queueIdentifier);
        /// <summary>
        /// finishAndDestroy defaults to false when omitted.
        /// </summary>
        void Dispose(bool finishAndDestroy = false);

        event Action<string, Exception> UnhandledExceptionDuringQueueProcessing;
    }

}
