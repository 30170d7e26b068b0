using System;
using System.Timers;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    /// <summary>
    /// Container for a background job, do not use this class directly, instead utilize ScheduledBackgroundJobManager.
    /// </summary>
    public class ScheduledBackgroundJob : IScheduledBackgroundJob
    {
        private Timer _timer;
        /// <summary>
        /// The thread is kept for the life of the job and run again on each tick instead of being
        /// recreated.
        /// </summary>
        private BackgroundThread<object, object> _thread;
        private object _inputContext;
        private ScheduledBackgroundJobComplete _completeMethod;
        private ScheduledBackgroundJobRun _runMethod;
        private bool _running;
        private bool _disposing;

        private object _modifyLock = new object();

        /// <summary>
        /// Instatiates a background job
        /// </summary>
        /// <param name="args"></param>
        public ScheduledBackgroundJob(CreateScheduledBackgroundJobArgs args)
        {
            _timer = new Timer();
            // TotalMilliseconds is a double, so an interval of 1.5 seconds becomes 1500. A zero
            // interval makes the timer throw when it is set.
            _timer.Interval = args.ExecutionInterval.TotalMilliseconds;
            _timer.Elapsed += _timer_Tick;

            _thread = new BackgroundThread<object, object>((a) =>
            {
                return _thread_ThreadRun(a);
            });

            _thread.ThreadCompleted += _thread_ThreadCompleted;

            _thread.ThreadContext = args.InputObject;

            _completeMethod = args.CompleteMethod;
            _runMethod = args.RunMethod;
            _inputContext = args.InputObject;
        }

        /// <summary>
        /// Determines which type of run method should be running and executes
        /// </summary>
        /// <param name="inputContext"></param>
        /// <returns></returns>
        private object _thread_ThreadRun(object inputContext)
        {
            // The run method holds the same lock as Tick and Dispose cleanup, so cleanup cannot
            // clear fields while the run is in progress.
            lock (_modifyLock)
            {
                try
                {
                    if (_runMethod != null)
                    {
                        return _runMethod.Invoke(inputContext);
                    }
                }
                catch (Exception e)
                {
                    // If the run method itself is null this line is never reached, because only a
                    // call on a set method can throw here.
                    ScheduledBackgroundJobManager.Instance.RaiseUnhandledExceptionDuringJobExecution(_runMethod.Method.Name, e);
                }
            }

            return null;
        }

        /// <summary>
        /// Executes the subsequent complete method and clears variables.
        /// </summary>
        /// <param name="results"></param>
        private void _thread_ThreadCompleted(ThreadResults<object> results)
        {
            lock (_modifyLock)
            {
                try
                {
                    if (_completeMethod != null)
                    {
                        _completeMethod(results);
                    }
                }
                catch (Exception e)
                {
                    ScheduledBackgroundJobManager.Instance.RaiseUnhandledExceptionDuringJobExecution(_completeMethod.Method.Name, e);
                }
                finally
                {
                    // _running is cleared only after the complete method, so Dispose waits for the
                    // whole run and complete cycle.
                    _running = false;

                    if (_disposing)
                    {
                        // A dispose requested during the run finishes here, on the completion
                        // path, instead of in Dispose.
                        CompleteDispose();
                    }
                    else
                    {
                        // The timer is restarted only after completion, so runs never overlap and
                        // the interval counts from the end of the last run.
                        _timer.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Sets _running to true to ensure that we can't dispose inbetween the start of the background thread until finished complete
        /// thus fixing a race condition
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _timer_Tick(object sender, EventArgs e)
        {
            lock (_modifyLock)
            {
                //always stop the timer no matter what.
                _timer.Stop();

                // After CompleteDispose the thread is null, so a tick that was already queued when
                // the timer stopped does nothing.
                if (_thread != null)
                {
                    _running = true;
                    _thread.Run(_inputContext);
                }
            }
        }
        
        /// <summary>
        /// Simple wrapper to start the interval timer
        /// </summary>
        public void Start()
        {
             _timer.Start();
        }

        /// <summary>
        /// Disposes of anything held by this class and ensures that all background work is appropriately handled, basically if the job isn't running then this method can also
        /// dispose of everything to save a step. This ensures we have a closure for the hit to garbage collection if something is running.
        /// </summary>
        /// <param name="runFinalTime">Determines whether the job should run one more time before ending, isn't guaranteed if something is running.</param>
        public void Dispose(bool runFinalTime)
        {
            // The flag is set before the timer stops, so a completion that arrives now disposes
            // instead of restarting the timer.
            _disposing = true;

            _timer.Stop();

            if (!_running)
            {
                if (runFinalTime)
                {
                    // The final run ends in the completion handler, which sees _disposing and then
                    // calls CompleteDispose.
                    _thread.Run(_inputContext);
                }
                else
                {
                    // Nothing is running, so cleanup can happen here and no completion will arrive
                    // later.
                    CompleteDispose();
                }
            }
        }

        /// <summary>
        /// Finalizes disposing of the job by releasing all the things and allowing for garbage collection to occur.
        /// </summary>
        private void CompleteDispose()
        {
            lock (_modifyLock)
            {
                _timer.Stop();

                _timer.Elapsed -= _timer_Tick;
                // The timer is dropped without being disposed, and the handler was removed first,
                // so a late tick cannot reach this job.
                _timer = null;

                _thread.ThreadCompleted -= _thread_ThreadCompleted;
                _thread = null;

                _completeMethod = null;
                _runMethod = null;
            }
        }
    }

    /// <summary>
    /// Definition of the passed in params to ScheduledBackgroundJobManager::AddJob
    /// </summary>
    public class CreateScheduledBackgroundJobArgs
    {
        /// <summary>
        /// Amount of time between each execution of the job.
        /// </summary>
        public TimeSpan ExecutionInterval { get; set; }

         /// <summary>
         /// method to execute in the background
         /// </summary>
         public ScheduledBackgroundJobRun RunMethod { get; set; }

         /// <summary>
         /// method to execute after the background method has executed
         /// </summary>
         public ScheduledBackgroundJobComplete CompleteMethod { get; set; }

         /// <summary>
         /// The input context to be passed to the run method and returned in the token
         /// of the complete method.
         /// </summary>
         public object InputObject { get; set; }
    }
}
