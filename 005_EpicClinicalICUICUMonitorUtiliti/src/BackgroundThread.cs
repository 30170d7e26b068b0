using System;
using System.Threading;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    /// <summary>
    /// Runs a function on a background thread and reports its result through ThreadCompleted. The
    /// event is raised on the synchronization context that was current when Run was called (the UI
    /// thread for calls made there), else on the background thread itself.
    /// </summary>
    public class BackgroundThread<TResult>
    {
        public delegate void ThreadCompletedHandler(ThreadResults<TResult> results);

        public event ThreadCompletedHandler ThreadCompleted;

        private readonly Func<object, TResult> _work;
        private volatile bool _cancelled;
        private int _running;

        /// <summary>
        /// Handed back unchanged in ThreadResults.ThreadContext.
        /// </summary>
        public object ThreadContext { get; set; }

        public bool IsBusy
        {
            get { return _running > 0; }
        }

        public BackgroundThread(Func<TResult> work) : this(a => work())
        {
        }

        protected BackgroundThread(Func<object, TResult> work)
        {
            _work = work;
        }

        public void Run()
        {
            Start(null);
        }

        /// <summary>
        /// Marks the current run cancelled: its results come back with Cancelled set and no result.
        /// </summary>
        public void Cancel()
        {
            if (IsBusy)
                _cancelled = true;
        }

        protected void Start(object argument)
        {
            SynchronizationContext callerContext = SynchronizationContext.Current;
            object threadContext = ThreadContext;
            _cancelled = false;
            Interlocked.Increment(ref _running);

            Thread thread = new Thread(() =>
            {
                ThreadResults<TResult> results = new ThreadResults<TResult> { ThreadContext = threadContext };
                try
                {
                    results.Result = _work(argument);
                }
                catch (Exception e)
                {
                    results.Error = e;
                }
                Interlocked.Decrement(ref _running);
                if (_cancelled)
                {
                    results.Cancelled = true;
                    results.Result = default(TResult);
                }

                if (callerContext != null)
                    callerContext.Post(r => RaiseCompleted((ThreadResults<TResult>)r), results);
                else
                    RaiseCompleted(results);
            });
            thread.IsBackground = true;
            thread.Start();
        }

        private void RaiseCompleted(ThreadResults<TResult> results)
        {
            ThreadCompletedHandler handler = ThreadCompleted;
            if (handler != null)
                handler(results);
        }
    }

    /// <summary>
    /// A BackgroundThread whose function takes an argument given to Run.
    /// </summary>
    public class BackgroundThread<TArg, TResult> : BackgroundThread<TResult>
    {
        public BackgroundThread(Func<TArg, TResult> work) : base(a => work((TArg)a))
        {
        }

        public void Run(TArg argument)
        {
            Start(argument);
        }
    }

    /// <summary>
    /// The outcome of one BackgroundThread run.
    /// </summary>
    public class ThreadResults<T>
    {
        public T Result { get; set; }
        public Exception Error { get; set; }
        public bool Cancelled { get; set; }
        public object ThreadContext { get; set; }
    }
}
