namespace DorroRio.Threading
{
    using DorroRio.Diagnostics;
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// A wrapper class for <see cref="Task.Run(Action)"/> that catches all exceptions that bubble up, traces them as errors
    /// and triggers an alert when an unhandled exception is thrown.
    /// </summary>
    public class BackgroundThread
    {   
        // <summary>
        // Determines whether to flow the execution context (i.e. like inheriting the parent thread's Cancellation Token)
        // </summary>
        public bool AllowExecutionContextFlow { get; set; }

        /// <summary>
        /// Create a background thread
        /// </summary>
        /// <param name="action"></param>
        public Task Run(Action action)
        {
            // The cast selects the private Delegate overload; without it this call would resolve
            // to itself and recurse.
            return this.Run((Delegate)action);
        }

        /// <summary>
        /// Create a background thread
        /// </summary>
        /// <param name="func"></param>
        public Task Run(Func<Task> func)
        {
            return this.Run((Delegate)func);
        }

        /// <summary>
        /// Create a background thread
        /// </summary>
        /// <param name="callback">can be Action or Func{Task}</param>
        private Task Run(Delegate callback)
        {
            bool didSuppressFlow = false;
            try
            {
                // Suppress the execution context flow unless it is explicitly allowed
                if (!AllowExecutionContextFlow && !ExecutionContext.IsFlowSuppressed())
                {
                    // SuppressFlow throws if flow is already suppressed, hence the check. Task.Run
                    // captures the context when scheduling, so suppression must precede it.
                    ExecutionContext.SuppressFlow();
                    didSuppressFlow = true;
                }

                Task task = Task.Run(async () =>
                {
                    try
                    {
                        switch (callback)
                        {
                            case Action a:
                                a();
                                break;
                            case Func<Task> f:
                                // A null task from f makes the await throw; the catch below logs
                                // it.
                                await f();
                                break;
                        }
                    }
                    catch (Exception e)
                    {
                        // Exceptions are swallowed, so the returned task never faults.
                        TraceWriter.WriteError(e);
                        TraceWriter.TriggerAlert(AlertType.UnhandledException);
                    }
                });

                return task;
            }
            finally
            {
                if (didSuppressFlow)
                {
                    // Runs even if Task.Run throws, and only undoes suppression this call made.
                    ExecutionContext.RestoreFlow();
                }
            }
        }
    }
}
