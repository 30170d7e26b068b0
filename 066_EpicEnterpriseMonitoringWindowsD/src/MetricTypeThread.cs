/*
 * Initializes and then repeatedly sends the performance counters of one metric type on one host,
 * running as thread-pool callbacks. InitializeMetricCounters and SendMetricCounters both first
 * block on HostWait, the event HostThread resets while it checks the host. Each also skips the
 * call if this instance is already busy. Initialization resolves the counter category, rewriting
 * SQL Server names to a named instance where configured. It then reads the present instances,
 * registers them, builds the counter list, primes delta values and sends a first sample.
 * _curPerfCounters, _resourceTypes and _fetchInstances carry that state to each later send, which
 * reads counters under the shared PerfCounterSync read lock.
 */
namespace Epic.EnterpriseMonitoring.WindowsDataProvider.Monitoring
{
    using Epic.EnterpriseMonitoring.ApplicationData;
    using Epic.EnterpriseMonitoring.WindowsDataProvider.Configuration;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Threading;

    /// <summary>
    /// This class occupies a single thread from the thread pool, managing the work necessary to setup (Initialize, which may include discover)
    /// and process and distribute performance counters (Send) for a single MetricType.
    /// </summary>
    internal class MetricTypeThread
    {
        /// <summary>
        /// Prefix of default-instance SQL Server category names, such as "SQLServer:Locks".
        /// </summary>
        internal const string SQLServer = "SQLServer:";
        /// <summary>
        /// Prefix of named-instance categories; with instance INST1, "SQLServer:Locks" becomes
        /// "MSSQL$INST1:Locks".
        /// </summary>
        internal const string MsSql = "MSSQL$";

        private readonly int _closureNumber;
        private readonly string _hostname;
        private readonly MetricType _metricType;
        /// <summary>
        /// When non-empty, CheckCategory rewrites category names that start with SQLServer: to this
        /// instance.
        /// </summary>
        private readonly string _sqlInstanceName;
        /// <summary>
        /// True while a public method is inside its main block; an overlapping call only traces
        /// "Skipped".
        /// </summary>
        private bool _threadWorking;

        // settings to control Send loop
        private bool _fetchInstances;
        /// <summary>
        /// Null until initialization gets past the category and instance checks;
        /// PerfCountersInitialized tests exactly this.
        /// </summary>
        private List<PerformanceCounterInfo> _curPerfCounters;
        /// <summary>
        /// Filled by RegisterInstances during initialization and passed to every send.
        /// </summary>
        private Dictionary<string, ResourceTypes> _resourceTypes;

        /// <summary>
        /// Assigned by HostThread's constructor. Both public methods call Wait on it with no
        /// timeout, so it must be set before either runs.
        /// </summary>
        public ManualResetEventSlim HostWait { get; set; }

        public bool IsRunning()
        {
            return _threadCounter.IsRunning();
        }

        private readonly Stopwatch _stopWatch = new Stopwatch();
        /// <summary>
        /// Incremented on entry to each public method and decremented in its finally block;
        /// IsRunning defers to it.
        /// </summary>
        private readonly MetricCollectionThreadCounter _threadCounter;
        /// <summary>
        /// Start of the current init or send pass, used as the start stamp of every trace from this
        /// instance.
        /// </summary>
        private DateTime _startTime;

        /// <summary>
        /// Basic constructor
        /// </summary>
        /// <param name="hostname"></param>
        /// <param name="metricType"></param>
        /// <param name="closureNumber"></param>
        /// <param name="sqlInstanceName"></param>
        public MetricTypeThread(string hostname, MetricType metricType, int closureNumber, string sqlInstanceName)
        {
            _closureNumber = closureNumber;
            _hostname = hostname;
            _metricType = metricType;
            _threadWorking = false;

            _fetchInstances = false;
            // Null marks the counters as uninitialized, which lets SendMetricCounters take its
            // recovery path.
            _curPerfCounters = null;
            _resourceTypes = null;

            _sqlInstanceName = sqlInstanceName;

            _threadCounter = new MetricCollectionThreadCounter();
        }

        #region Basic properties

        /// <summary>
        /// Requires the host to be marked authorized, a built counter list, and either at least one
        /// counter or instances fetched at send time. The &amp;&amp; chain stops before Count when
        /// the list is null. Example: a category with no instances gives an empty list with
        /// _fetchInstances false. Every send then does nothing, and since the list is not null, the
        /// recovery branch does not rerun initialization either.
        /// </summary>
        public bool ClosureIsActive
        {
            get { return (PerformanceCounterDataProvider.CollectionHostNames[_hostname] &&
                          PerfCountersInitialized && 
                          (_curPerfCounters.Count > 0 || _fetchInstances)); }
        }

        public bool PerfCountersInitialized
        {
            get { return _curPerfCounters != null; }
        }

        #endregion Basic properties

        /// <summary>
        /// The following methods, InitializeMetricCounters and SendMetricCounters contain nearly identical code
        /// </summary>
        /// <param name="threadContext">Unused</param>
        public void InitializeMetricCounters(object threadContext)
        {
            try
            {
                // Counted before the busy check, so IsRunning is true even for a call that is
                // skipped.
                _threadCounter.Increment();

                if (!_threadWorking)
                {
                    try
                    {
                        _threadWorking = true;
                        Stopwatch sw = Stopwatch.StartNew();

                        // wait for HostWait signal
                        TraceWdp("Wait for HostWait signal", TimeSpan.Zero, null);
                        // Blocks while HostThread is checking the host.
                        HostWait.Wait();
                        TraceWdp("HostWait signal set", sw.Elapsed, null);

                        // The internal method enters the read lock and returns while still holding
                        // it; the finally below releases it.
                        InitializeMetricCountersInternal(sw);
                    }
                    finally
                    {
                        // Checked because an exception or an early exit before EnterReadLock
                        // leaves the lock unheld.
                        if (PerformanceCounterDataProvider.PerfCounterSync.IsReadLockHeld)
                        {
                            PerformanceCounterDataProvider.PerfCounterSync.ExitReadLock();
                            TraceWdp("Exit PerformanceCounter read lock", TimeSpan.Zero, null);
                        }

                        _threadWorking = false;
                    }
                }
                else
                {
                    TraceWdp("Init MetricThread Skipped", _stopWatch.Elapsed, null);
                }
            }
            catch (Exception ex)
            {
                TraceWdp("InitializeMetricCounters", _stopWatch.Elapsed, $"Exception: {ex.Message}");
            }
            finally
            {
                _threadCounter.Decrement();
            }
        }

        /// <summary>
        /// Thread-pool callback for one collection cycle; threadContext is not used.
        /// </summary>
        public void SendMetricCounters(object threadContext)
        {
            try
            {
                _threadCounter.Increment();

                if (!_threadWorking)
                {
                    try
                    {
                        _threadWorking = true;
                        Stopwatch sw = Stopwatch.StartNew();

                        // wait for HostWait signal
                        TraceWdp("Wait for HostWait signal", TimeSpan.Zero, null);
                        HostWait.Wait();
                        // From here the call either sends with the initialized state, or reruns
                        // initialization if no counter list was ever built and the category now
                        // resolves. An initialized but empty closure, or a host marked
                        // unauthorized, does nothing.
                        TraceWdp("HostWait signal set", sw.Elapsed, null);

                        // if we've set the closure active, we've already initialized
                        if (ClosureIsActive)
                        {
                            // Restarted so the next trace shows only the lock wait.
                            sw.Restart();

                            TraceWdp("Request PerformanceCounter read lock", TimeSpan.Zero, null);
                            // Shared with initialization and the host probe; excluded while
                            // HostThread closes shared counter resources under the write lock.
                            PerformanceCounterDataProvider.PerfCounterSync.EnterReadLock();

                            TraceWdp("Enter PerformanceCounter read lock", sw.Elapsed, null);

                            _startTime = DateTime.Now;
                            TraceWdp("Send MetricThread Begin", TimeSpan.Zero, null);
                            _stopWatch.Reset();
                            _stopWatch.Start();

                            PerformanceCounterDataProvider.SendCountersForHostAndMetricType(
                                _hostname, _closureNumber, _metricType, _curPerfCounters, _resourceTypes, _fetchInstances, 
                                out string error);

                            // Send errors are only traced; the closure stays active for the next
                            // cycle.
                            if (!string.IsNullOrEmpty(error))
                            {
                                TraceWdp("SendMetricCounters Error", _stopWatch.Elapsed, error);
                            }

                            _stopWatch.Stop();
                            TraceWdp("Send MetricThread End", _stopWatch.Elapsed, null);
                        }
                        else if (!PerfCountersInitialized && CheckCategory())
                        {
                            // this recovers from Metric Type threads that failed on initialization
                            InitializeMetricCountersInternal(sw);
                        }
                    }
                    finally
                    {
                        if (PerformanceCounterDataProvider.PerfCounterSync.IsReadLockHeld)
                        {
                            PerformanceCounterDataProvider.PerfCounterSync.ExitReadLock();
                            TraceWdp("Exit PerformanceCounter read lock", TimeSpan.Zero, null);
                        }

                        // Cleared last, after the lock is released, so the next call can do work.
                        _threadWorking = false;
                    }
                }
                else
                {
                    TraceWdp("Send MetricThread Skipped", _stopWatch.Elapsed, null);
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including one from a null HostWait, are traced and swallowed.
                TraceWdp("SendMetricCounters", _stopWatch.Elapsed, $"Exception: {ex.Message}");
            }
            finally
            {
                _threadCounter.Decrement();
            }
        }


        /// <summary>
        /// Enters the read lock and leaves it held on every return; both callers release it in
        /// their finally blocks. The early returns leave _curPerfCounters as it was, so a first
        /// failure keeps PerfCountersInitialized false and lets SendMetricCounters retry.
        /// </summary>
        private void InitializeMetricCountersInternal(Stopwatch initialStopwatch)
        {
            // Restarted so the "Enter" trace shows only the lock wait.
            initialStopwatch.Restart();

            TraceWdp("Request PerformanceCounter read lock", TimeSpan.Zero, null);
            PerformanceCounterDataProvider.PerfCounterSync.EnterReadLock();

            TraceWdp("Enter PerformanceCounter read lock", initialStopwatch.Elapsed, null);

            _startTime = DateTime.Now;
            _stopWatch.Reset();
            _stopWatch.Start();

            TraceWdp("Init MetricThread Begin", TimeSpan.Zero, null);

            // CheckCategory may rewrite _metricType.MetricTypeName, so the calls below and later
            // traces use the resolved category name.
            if (!CheckCategory())
            {
                _stopWatch.Stop();
                TraceWdp("Init MetricThread End", _stopWatch.Elapsed, "Category does not exist");
                return;
            }

            // _fetchInstances is written directly as an out argument, so it changes even when this
            // call fails.
            if (!PerformanceCounterDataProvider.GetPresentInstances(_hostname, _metricType, out _fetchInstances, out PerformanceCounterCategory category, out string[] instances))
            {
                _stopWatch.Stop();
                TraceWdp("Init MetricThread End", _stopWatch.Elapsed, "Could not obtain instances");
                return;
            }

            // Replaced on each run, so a rerun does not keep registrations from an earlier pass.
            _resourceTypes = new Dictionary<string, ResourceTypes>();

            // The log type name falls back to the metric type name when empty. Registration errors
            // are only traced, and initialization continues.
            PerformanceCounterDataProvider.RegisterInstances(_hostname, _metricType.ResourceTypeName,
                string.IsNullOrEmpty(_metricType.LogTypeName) ? _metricType.MetricTypeName : _metricType.LogTypeName, 
                _resourceTypes, instances, out string registerError);
            if (!string.IsNullOrEmpty(registerError))
            {
                TraceWdp("Instances not registered", _stopWatch.Elapsed, registerError);
            }

            // Assigned before counters are created, so from here PerfCountersInitialized is true
            // even if creation fails or yields nothing. That stops the recovery path in
            // SendMetricCounters.
            _curPerfCounters = new List<PerformanceCounterInfo>();
            // Uses the machine name of the category found by GetPresentInstances rather than
            // _hostname.
            PerformanceCounterDataProvider.InitializeCountersForHostAndMetricType(category.MachineName, _metricType, 
                _curPerfCounters, instances, out string initError);

            if (!string.IsNullOrEmpty(initError))
            {
                TraceWdp("Performance Counters not initialized", _stopWatch.Elapsed, initError);
            }

            // Do not mark this closure as initialized if there were no entities to track
            if (_curPerfCounters.Count > 0)
            {
                // wait for 2000 ms between initial counter fetch and delta and value counters fetch
                Thread.Sleep(2000);

                // init the closure delta counters 
                PerformanceCounterDataProvider.InitializeComputeDeltaCounters(_hostname, _metricType, _curPerfCounters, out string deltaError);

                // Delta errors are only traced; initialization still makes the first send.
                if (!string.IsNullOrEmpty(deltaError))
                {
                    TraceWdp("Computed delta values", _stopWatch.Elapsed, deltaError);
                }

                // wait for 2000 ms between initial counter fetch and delta and value counters fetch
                Thread.Sleep(2000);

                // send the initial performance counter, we are done
                PerformanceCounterDataProvider.SendCountersForHostAndMetricType(
                    _hostname, _closureNumber, _metricType, _curPerfCounters, _resourceTypes, _fetchInstances, 
                    out string sendError);

                // Together with the two 2000 ms pauses above, a closure with counters keeps the
                // read lock for at least 4 seconds before reaching this point.
                if (!string.IsNullOrEmpty(sendError))
                {
                    TraceWdp("Send initial counter values", _stopWatch.Elapsed, sendError);
                }
            }

            // With no counters the closure remains inactive unless _fetchInstances was set.
            _stopWatch.Stop();
            TraceWdp("Init MetricThread End", _stopWatch.Elapsed, null);
        }

        /// <summary>
        /// Confirm that the MetricType performance counter category exists. If not, try to discover.
        /// </summary>
        /// <returns></returns>
        private bool CheckCategory()
        {
            // Rewritten only when an instance is configured and the name still has the default
            // prefix, so a second call leaves an already rewritten name alone.
            if (!string.IsNullOrEmpty(_sqlInstanceName) && _metricType.MetricTypeName.StartsWith(SQLServer))
            {
                _metricType.MetricTypeName = MsSql + _sqlInstanceName + ":" + GetSqlSubCategoryName(_metricType.MetricTypeName); 
            }

            // try to discover the MetricType performance counter category
            if (PerformanceCounterCategory.Exists(_metricType.MetricTypeName, _hostname))
            {
                // The exact category exists on the host; no fallback search is needed.
                return true;
            }

            // Only default-instance SQL Server names get a fallback search among the host's
            // categories.
            if (_metricType.MetricTypeName.StartsWith(SQLServer))
            {
                // find an appropriate replacement
                List<PerformanceCounterCategory> list = PerformanceCounterCategory.GetCategories(_hostname)
                    .Where(c => c.CategoryName.StartsWith(MsSql) && c.CategoryName.EndsWith(GetSqlSubCategoryName(_metricType.MetricTypeName)))
                    .ToList();

                // Accepted only when exactly one named-instance category ends with the same
                // subcategory; zero or several matches return false. The chosen name is stored in
                // _metricType, so later calls find it directly.
                if (list.Count == 1)
                {
                    // success using this category
                    _metricType.MetricTypeName = list[0].CategoryName;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Removes every occurrence of the prefix, for example "SQLServer:Locks" becomes "Locks".
        /// </summary>
        private string GetSqlSubCategoryName(string categoryName)
        {
            return categoryName.Replace(SQLServer, string.Empty);
        }

        /// <summary>
        /// Reads MetricTypeName at trace time, so traces after CheckCategory show the resolved
        /// name.
        /// </summary>
        private void TraceWdp(string eventName, TimeSpan elapsedTime, string error)
        {
            PerformanceCounterDataProvider.TraceWdp(eventName, _closureNumber, _startTime, elapsedTime, _hostname, _metricType.MetricTypeName, null, null, error);
        }
    }
}
