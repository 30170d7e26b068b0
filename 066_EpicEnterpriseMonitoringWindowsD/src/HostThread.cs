/*
 * Gates the per-metric-type collection threads of one host behind a shared reset event.
 * InitializeHost resets the event so that each MetricTypeThread in this host's list blocks in
 * HostWait.Wait. It then reads the host's System Up Time counter to test access, registers the
 * host with each data filer connection, and records the outcome in the shared CollectionHostNames
 * map. On success it queues InitializeMetricCounters for each metric-type thread on the thread
 * pool. A finally block sets the event again however the pass ends. Counter reads take the
 * PerfCounterSync read lock, while lost access takes its write lock to close shared counter
 * resources.
 */
namespace Epic.EnterpriseMonitoring.WindowsDataProvider.Monitoring
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Threading;

    /// <summary>
    /// This class occupies a single thread from the thread pool, and manages the work of initializing all of the host-level performance counters under the HOST.
    /// </summary>
    internal class HostThread
    {
        private const string SystemCategory = "System";
        private const string SystemUpTimeCounter = "System Up Time";
        /// <summary>
        /// Starts unset. The constructor hands this one instance to every metric-type thread of the
        /// host, so a Reset here holds all of their Wait calls until the event is set again.
        /// </summary>
        private readonly ManualResetEventSlim _hostWait = new ManualResetEventSlim(false);
        private readonly int _closureNumber;
        private readonly string _hostname;
        private readonly List<MetricTypeThread> _mtThreadsForHost;
        /// <summary>
        /// True while InitializeHost is inside its main block; a call arriving meanwhile only
        /// traces "Skipped" and does no work.
        /// </summary>
        private bool _threadWorking;
        private readonly Stopwatch _stopWatch = new Stopwatch();
        /// <summary>
        /// InitializeHost increments it on entry and decrements it in its outer finally block;
        /// IsRunning reports whatever this counter reports.
        /// </summary>
        private readonly MetricCollectionThreadCounter _threadCounter;
        /// <summary>
        /// Start of the current pass, used as the start stamp of every trace written through the
        /// short TraceWdp overloads.
        /// </summary>
        private DateTime _startTime;

        public bool IsRunning()
        {
            return _threadCounter.IsRunning();
        }

        /// <summary>
        /// The metric-type threads get their HostWait here, so they must not run before this
        /// constructor does.
        /// </summary>
        public HostThread(string hostname, List<MetricTypeThread> mtThreadsForHost, int closureNumber)
        {
            _closureNumber = closureNumber;
            _hostname = hostname;
            _mtThreadsForHost = mtThreadsForHost;
            _threadWorking = false;

            // set thread hostwait for all associated mtThreads
            _mtThreadsForHost.ForEach(mtt => mtt.HostWait = _hostWait);

            _threadCounter = new MetricCollectionThreadCounter();
        }

        /// <summary>
        /// Thread-pool callback; threadContext must be a boxed bool, and the cast sits outside the
        /// try. True marks an initial attempt, whose authorization failure is logged as a warning.
        /// False marks a confirmation pass, traced as "Confirm Init HostThread", which detects lost
        /// access on a host already marked initialized.
        /// </summary>
        public void InitializeHost(object threadContext)
        {
            bool retryState = (bool)threadContext;
            string activityName = "Init HostThread";
            if (!retryState)
            {
                activityName = "Confirm Init HostThread";
            }

            try
            {
                // Counted before the busy check, so IsRunning is also true while a skipped call is
                // passing through.
                _threadCounter.Increment();

                if (!_threadWorking)
                {
                    try
                    {
                        _threadWorking = true;
                        TraceWdp("Reset HostWait signal (block threads)", TimeSpan.Zero);
                        // From here until the finally block, every metric-type thread of this host
                        // waits instead of reading counters.
                        _hostWait.Reset();

                        _startTime = DateTime.Now;
                        _stopWatch.Reset();
                        _stopWatch.Start();

                        TraceWdp($"{activityName} Begin", TimeSpan.Zero);

                        // test authorization and connection
                        if (!TestHostAuthorization(_hostname, out string authError))
                        {
                            TraceWdp($"Host not authorized", _stopWatch.Elapsed, authError);

                            // log not retrying
                            if (retryState)
                            {
                                PerformanceCounterDataProvider.Logger.LogStatus(EventLogEntryType.Warning, $"Performance counter access authorization failed for: {_hostname}\n" +
                                    $"Reason: {authError}\n");
                            }
                            else if (PerformanceCounterDataProvider.CollectionHostNames[_hostname])
                            {
                                // threads have been initialized successfully, and now access has been lost, begin contention process
                                PerformanceCounterDataProvider.Logger.LogStatus(EventLogEntryType.Warning, $"Performance counter access authorization lost for: {_hostname}\n" +
                                    $"Reason: {authError}\n");

                                try
                                {
                                    Stopwatch cleanupStop = Stopwatch.StartNew();
                                    TraceWdp("Request PerformanceCounter write lock", TimeSpan.Zero);
                                    // The write lock excludes the read lock that
                                    // TestHostAuthorization and MetricTypeThread take, so no
                                    // counter read overlaps the close below.
                                    PerformanceCounterDataProvider.PerfCounterSync.EnterWriteLock();
                                    TraceWdp("Enter PerformanceCounter write lock", cleanupStop.Elapsed);
                                    cleanupStop.Restart();
                                    // Releases the performance counter library state shared by all
                                    // counters in the process, dropping connections that are no
                                    // longer authorized.
                                    PerformanceCounter.CloseSharedResources();
                                    TraceWdp("PerformanceCounter.CloseSharedResources", cleanupStop.Elapsed);
                                }
                                finally
                                {
                                    // Checked so the lock is released only if EnterWriteLock
                                    // succeeded.
                                    if (PerformanceCounterDataProvider.PerfCounterSync.IsWriteLockHeld)
                                    {
                                        PerformanceCounterDataProvider.PerfCounterSync.ExitWriteLock();
                                        TraceWdp("Exit PerformanceCounter write lock", TimeSpan.Zero);
                                    }
                                }
                            }

                            // no initialization for this host, ever, mark false
                            PerformanceCounterDataProvider.CollectionHostNames[_hostname] = false;

                            // With the host now marked false, ClosureIsActive is false for every
                            // metric-type thread of this host, so their sends stop until a later
                            // pass authorizes the host and re-queues initialization.
                            _stopWatch.Stop();
                            TraceWdp($"{activityName} End", _stopWatch.Elapsed);
                            return;
                        }

                        // we are already initialized, exit quickly
                        if (PerformanceCounterDataProvider.CollectionHostNames[_hostname])
                        {
                            // Authorized and already marked, so registration and re-queueing are
                            // skipped; a confirmation pass on a healthy host ends here.
                            _stopWatch.Stop();
                            TraceWdp($"{activityName} End", _stopWatch.Elapsed);
                            return;
                        }

                        // register the host resource
                        string registrationError = string.Empty;
                        // Each connection's error overwrites the previous one, so the last
                        // non-empty error is the one traced. With no connections,
                        // registrationError stays empty and the host counts as registered.
                        foreach (KeyValuePair<string, IDataFilerAmbassador> dfa in PerformanceCounterDataProvider.DataFilerManager.Connections)
                        {
                            // An error from any connection is kept, so registration counts as
                            // failed if any connection rejects it.
                            dfa.Value.RegisterResource(_hostname, string.Empty, string.Empty, ApplicationData.ResourceTypes.Host, out authError);
                            if (!string.IsNullOrEmpty(authError))
                            {
                                registrationError = authError;
                            }
                        }

                        // authError is reused so the check below sees the combined registration
                        // result.
                        authError = registrationError;

                        // A registration failure leaves the host marked false, because a true mark
                        // would have returned above. The next pass therefore repeats authorization
                        // and registration.
                        if (!string.IsNullOrEmpty(authError))
                        {
                            _stopWatch.Stop();
                            TraceWdp($"{activityName} End", _stopWatch.Elapsed, $"Host not registered: {authError}");
                            return;
                        }

                        TraceWdp($"Host authorized and registered", _stopWatch.Elapsed);

                        // set hosts initialized to true 
                        PerformanceCounterDataProvider.CollectionHostNames[_hostname] = true;

                        // queue up work for associated MetricTypeThreads, consolidation and distribution are separate steps
                        foreach (MetricTypeThread mtt in _mtThreadsForHost)
                        {
                            // The event is still reset at this point, so each queued thread blocks
                            // in HostWait.Wait until the finally block below sets it.
                            ThreadPool.QueueUserWorkItem(mtt.InitializeMetricCounters);
                        }

                        _stopWatch.Stop();
                        TraceWdp($"{activityName} End", _stopWatch.Elapsed);
                    }
                    finally
                    {
                        // Runs on every exit from the try, including the early returns and
                        // exceptions, so waiting metric threads are released.
                        if (!_hostWait.IsSet)
                        {
                            TraceWdp("Set HostWait signal (release threads)", TimeSpan.Zero);
                            _hostWait.Set();
                        }

                        _threadWorking = false;
                    }
                }
                else
                {
                    // Elapsed time here belongs to the pass that is still running.
                    TraceWdp($"{activityName} Skipped", _stopWatch.Elapsed);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are traced and swallowed; the thread-pool callback does not rethrow.
                TraceWdp($"InitializeHost", _stopWatch.Elapsed, $"Exception: {ex.Message}");
            }
            finally
            {
                _threadCounter.Decrement();
            }
        }

        /// <summary>
        /// Tests if the target host permits remote access to certain performance counters.
        /// </summary>
        /// <param name="hostname">The hostname (performance counter machine name) to test</param>
        /// <param name="error">The exception message returned by reading a performance counter, if authorization fails</param>
        /// <returns>True for success, with error set an empty string; False for failure, with error set to the encountered exception message.</returns>
        private bool TestHostAuthorization(string hostname, out string error)
        {
            try
            {
                // Times how long the read lock takes to acquire.
                Stopwatch sw = Stopwatch.StartNew();

                TraceWdp("Request PerformanceCounter read lock", 0, DateTime.Now, TimeSpan.Zero, hostname, SystemCategory, SystemUpTimeCounter, string.Empty);

                // Held while the probe counter is read, so the probe cannot run during
                // CloseSharedResources under the write lock. The outer finally releases it.
                PerformanceCounterDataProvider.PerfCounterSync.EnterReadLock();
                TraceWdp("Enter PerformanceCounter read lock", 0, DateTime.Now, sw.Elapsed, hostname, SystemCategory, SystemUpTimeCounter, string.Empty);

                PerformanceCounter perfCounter = new PerformanceCounter
                {
                    MachineName = hostname,
                    CategoryName = SystemCategory,
                    CounterName = SystemUpTimeCounter
                };

                try
                {
                    // Reading one value exercises both the remote connection and access rights.
                    // Any exception from this read counts as not authorized, and its message
                    // becomes the error. Exceptions raised earlier, such as from entering the
                    // lock, are not caught here and reach InitializeHost's catch.
                    perfCounter.NextValue();
                    error = "";
                    return true;
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                    return false;
                }
            }
            finally
            {
                // Released only if it was actually entered.
                if (PerformanceCounterDataProvider.PerfCounterSync.IsReadLockHeld)
                {
                    PerformanceCounterDataProvider.PerfCounterSync.ExitReadLock();
                    TraceWdp("Exit PerformanceCounter read lock", 0, DateTime.Now, TimeSpan.Zero, hostname, SystemCategory, SystemUpTimeCounter, string.Empty);
                }
            }
        }

        /// <summary>
        /// Fills in this instance's closure number, pass start time and host name; metric and
        /// attribute names stay null.
        /// </summary>
        private void TraceWdp(string eventName, TimeSpan elapsedTime)
        {
            TraceWdp(eventName, _closureNumber, _startTime, elapsedTime, _hostname, null, null, null);
        }

        private void TraceWdp(string eventName, TimeSpan elapsedTime, string error)
        {
            TraceWdp(eventName, _closureNumber, _startTime, elapsedTime, _hostname, null, null, error);
        }

        /// <summary>
        /// Forwards to the provider-wide tracer, passing null in the slot between attribute name
        /// and error.
        /// </summary>
        private void TraceWdp(string eventName, int closureNumber, DateTime startTime, TimeSpan elapsedTime, string hostname, string metricName, string attributeName, string error)
        {
            PerformanceCounterDataProvider.TraceWdp(eventName, closureNumber, startTime, elapsedTime, hostname, metricName, attributeName, null, error);
        }
    }
}
