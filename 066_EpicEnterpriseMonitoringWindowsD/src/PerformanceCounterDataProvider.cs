/*
 * Collects Windows performance counter readings for the configured hosts and metric types, and
 * writes them as entry lists to every data filer connection. Initialize loads the counter
 * configuration, builds one host thread per distinct host and one metric-type thread per host and
 * metric type pair, takes the timer period from the greatest common divisor of the collection
 * intervals, and queues host initialization on the thread pool. Each CollectAndSendMetrics call
 * checks the connections, advances a shared interval step counter and queues the threads. For one
 * host and metric type, SendCountersForHostAndMetricType reads the counters due at that step,
 * registers resource types on demand, renames process contexts, writes the entries and saves delta
 * baselines to a file. All state is static and shared by the worker threads, so Initialize must
 * finish before collection starts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.WindowsDataProvider.Configuration;
using Epic.EnterpriseMonitoring.WindowsDataProvider.Monitoring.ComputeDeltaResources;
using Microsoft.VisualBasic.Devices;
using Microsoft.Web.Administration;
using Microsoft.Win32;

using Metric = Epic.EnterpriseMonitoring.WindowsDataProvider.Configuration.Metric;

namespace Epic.EnterpriseMonitoring.WindowsDataProvider.Monitoring
{
    /// <summary>
    /// Every member is static, so the thread lists, interval counters, connection manager and
    /// logger are shared by every worker thread queued from here. CollectAndSendMetrics
    /// dereferences DataFilerManager and steps by s_gcd, so it depends on Initialize having set
    /// both.
    /// </summary>
    public static class PerformanceCounterDataProvider
    {
        #region Private member constants and static fields

        // Private constants
        private const string AspNetState = "aspnet_state";
        private const char Underscore = '_';
        private const string PoundSign = "#";
        private const string PctTimeinGC = "% Time in GC";
        private const string PercentTimeInGarbageCollector = "PercentTimeInGarbageCollector";
        private const string NumericFormatF2 = "F2";
        private const string NumericFormatN0 = "N0";
        private const string WmiQueryServiceNameBase = "SELECT Name FROM Win32_Service WHERE ProcessId";
        private const string ProcessAgeHoursAttr = "ProcessAgeHours";

        // Internal constants
        internal const string W3WP = "w3wp";
        internal const string ExceptionPrefix = "Exception: ";
        internal const string LocalHost = "LOCALHOST";
        internal const string EpicSvcMaster = "EpicSvcMaster";
        internal const string EpicSvcHost = "EpicSvcHost";
        internal const string CreatingProcessID = "Creating Process ID";
        internal const string W3SvcW3WP = "W3SVC_W3WP";
        internal const string Process = "Process";
        internal const string DotNetClrMemory = ".NET CLR Memory";
        internal const string IDProcess = "ID Process";
        internal const string ProcessID = "ProcessID";
        internal const string SQLInstanceNameAttr = "SQLInstanceName";

        // Lists and Dictionaries
        private static readonly IList<MetricTypeThread> s_mtThreadList = new List<MetricTypeThread>();
        /// <summary>
        /// Holds one HostThread per distinct host, each carrying that host's MetricTypeThread list.
        /// The list is queued with true during Initialize and with false on every collection tick.
        /// </summary>
        private static readonly IList<HostThread> s_hostThreadList = new List<HostThread>();

        // More private static fields
        private static string _fqdnName;

        /// <summary>
        /// Greatest common divisor of the distinct collection intervals, in minutes. It is both the
        /// timer period returned by Initialize and the amount the step counter advances on each
        /// CollectAndSendMetrics call.
        /// </summary>
        private static decimal s_gcd = 0;
        /// <summary>
        /// Common multiple of the intervals produced by ComputeLcmAndGcd. When the next step value
        /// reaches it, the step counter wraps to zero, which keeps the counter bounded while
        /// preserving the modulo schedule.
        /// </summary>
        private static decimal s_lcm = 0;

        /// <summary>
        /// Minimum collection interval in minutes, replaced from the Initialize input. Shorter
        /// configured intervals are raised to it, and a collection that runs longer than this many
        /// minutes gives up when a writer is waiting.
        /// </summary>
        private static decimal s_defaultInterval = 5.0M;

        /// <summary>
        /// Interval step of the current tick, in minutes since the last wrap. A counter is read on
        /// this tick only when this value is an exact multiple of its interval, so a value of 0
        /// reads every counter.
        /// </summary>
        private static decimal s_intervalCounter = 0;
        /// <summary>
        /// Value that s_intervalCounter takes on the next CollectAndSendMetrics call. It is
        /// computed after the threads are queued, so the running threads see a stable
        /// s_intervalCounter for the whole tick.
        /// </summary>
        private static decimal s_nextIntervalCounter = 0;
        #endregion

        #region Private member static properties

        // Properties
        internal static DataFilerConnectionManager DataFilerManager { get; private set; } = null;
        /// <summary>
        /// Keys are the distinct configured hosts, each added with false by
        /// InitializeThreadClosures. The key enumeration order also sets the host thread numbering.
        /// </summary>
        internal static IDictionary<string,bool> CollectionHostNames { get; } = new Dictionary<string, bool>();

        internal static ILogger Logger { get; private set; }
        internal static string SQLInstanceName { get; private set; }

        // This is the static instance of the Rw lock for stopping a write while collecting the counters.
        internal static ReaderWriterLockSlim PerfCounterSync { get; } = new ReaderWriterLockSlim();

        /// <summary>
        /// Spellings of the aggregate instance. GetPresentInstances drops them from enumerated
        /// instance lists, and disk drive entries send them with an empty instance name.
        /// </summary>
        private static readonly String[] TotalInstanceNames = { "_Total", "_total", "__Total__", "__total__" };

        /// <summary>
        /// Created in Initialize from the configured path. It restores delta baselines when
        /// counters are initialized and stores the collected delta counters after each send.
        /// </summary>
        private static ComputeDeltaRecentValuesFileProvider s_computeDeltaRecentValuesFileProvider;
        #endregion

        #region Private static methods

        /// <summary>
        /// Reads one sample with NextValue and rounds it to the counter's precision. Any exception
        /// is turned into false plus a two-line message naming the counter and machine, with value
        /// left at 0, so callers never see the throw.
        /// </summary>
        private static bool GetPerformanceCounterValue(PerformanceCounterInfo pci, out Double value, out string error)
        {
            value = 0;
            error = "";

            try
            { value = pci.PerformanceCounter.NextValue(); }
            catch (Exception ex)
            {
                error = "Could not obtain value for: "
                        + pci.PerformanceCounter.CounterName + " on: "
                        + pci.PerformanceCounter.MachineName + "\n";

                error += "Reason: " + ex.Message;

                return false;
            }

            // Math.Round accepts only 0 to 15 digits, which AddCurrentPerformanceCounter
            // guarantees by clamping Precision.
            value = Math.Round(value, pci.Precision);
            return true;
        }


        /// <summary>
        /// Reads one counter and adds its value, plus some derived attributes, to the EntryList for
        /// its context in entriesByInstance. It returns false with an error when the resource type
        /// is missing, failed or not Windows, or when a read fails while the instance still exists.
        /// It returns true without adding anything when the point is filtered by a threshold, when
        /// it is the first delta sample, or when a vanished instance is queued in removelist.
        /// </summary>
        private static bool GetPerformanceCounterValueForInstance(String hostname, PerformanceCounterInfo pci,
                                                                  Dictionary<string, ResourceTypes> resourceTypes,
                                                                  bool fetchInstances, Dictionary<string, EntryList> entriesByInstance,
                                                                  List<PerformanceCounterInfo> removelist,
                                                                  List<string> instancesFilteredOut,
                                                                  out string error)
        {
            bool no_value = false;
            bool send_point_to_hs = true;

            string logtype = pci.LogTypeName;
            // Nothing is appended to logtype for __Total__ instances in Universal.config,
            // so these instances will not be found unless this next step is not done
            if (!string.IsNullOrEmpty(pci.PerformanceCounter.InstanceName))
            {
                // Builds the same key RegisterInstance uses: the log type name, then an underscore
                // and the instance. For example, log type Process with instance java gives
                // Process_java, and a single-instance counter keeps the bare log type.
                logtype += ('_' + pci.PerformanceCounter.InstanceName);
            }

            // See if we have a Windows ResourceType for this Counter's LogType
            if (!resourceTypes.TryGetValue(logtype, out ResourceTypes discriminated_type))
            {
                error = "Missing resource type ID.  Key: " + logtype;
                return false;
            }

            // If this Counter's LogType has not been registered with a ResourceTypeId, attempt to register it
            if (discriminated_type == ResourceTypes.Unregistered)
            {
                // RegisterInstance builds its key from LogTypeName and the instance in the same
                // way, so a successful call updates the entry read again below. A stored Failure
                // is never retried through this path, because RegisterInstance returns early for
                // any key not marked Unregistered.
                RegisterInstance(hostname, pci.ResourceTypeName, pci.LogTypeName, pci.PerformanceCounter.InstanceName, resourceTypes, out var reg_error);

                // Query the dictionary again and see if a Windows ResourceType exists after the registration
                if (!resourceTypes.TryGetValue(logtype, out discriminated_type))
                {
                    error = "Reregistration - Missing resource type ID.  Key: " + logtype;
                    if (!string.IsNullOrEmpty(reg_error))
                    {
                        error += " Reason: " + reg_error;
                    }

                    return false;
                }

                // The ResourceTypes enum uses a negative number to represent that a registration has failed
                if (discriminated_type == ResourceTypes.Failure)
                {
                    error = "Reregistration - Failure for Key: " + logtype;
                    if (!string.IsNullOrEmpty(reg_error))
                    {
                        error += " Reason: " + reg_error;
                    }
                    return false;
                }
            }

            // Only resource types that IsWindows accepts are collected here; any other registered
            // type is reported as an error for this counter.
            if (!discriminated_type.IsWindows())
            {
                error = "The resource type is not Windows.  Key: " + logtype  + " Resource Type: " + discriminated_type;
                return false;
            }

            // This is where the performance counter is read and has the potential to throw an exception
            if (!GetPerformanceCounterValue(pci, out var value, out error))
            {
                // A failed read on an instance that still exists is a real error. If the instance
                // is gone and the instance list is enumerated, the counter is queued for removal
                // and skipped quietly. Otherwise the attribute is still sent, but with a null
                // value.
                if (InstanceExists(pci.PerformanceCounter.InstanceName, pci.PerformanceCounter.CategoryName, hostname))
                {
                    return false;
                }

                if (fetchInstances)
                {
                    removelist.Add(pci);
                    return true;
                }

                // Marks the point as present but unreadable. The delta step, the scaling math and
                // the main attribute all branch on this flag.
                no_value = true;
            }

            // Compute the difference between the current and recent values if the perf counter is configured to do so
            // Delta computation occurs when a counter uses a calculated value over time
            // In later DiscCounter sample type implementation, this will be done for DiscCounter type
            // Does not applying to SendNegativeDeltas flag to the first data point gathered after the API restarts
            //  -- It means the delta value stored to file is negative and will get clobbered by the WDP
            if (pci.ComputeDelta && !no_value)
            {
                // The raw reading is kept in temp so that it becomes the next baseline whatever
                // happens to value. For example, a baseline of 100 and a reading of 130 send 30,
                // and 130 is stored for the next tick.
                double temp = value;
                if (pci.RecentValue != null)
                {
                    value -= ((double)pci.RecentValue);
                }
                else
                {
                    // With no baseline, which is the first read or a stale file entry, the reading
                    // only seeds RecentValue. The method later returns true without sending
                    // anything, since a difference cannot be formed yet.
                    send_point_to_hs = false;
                }

                pci.RecentValue = temp;

                // For example, a baseline of 130 and a reading of 90 give -10. Unless
                // SendNegativeDeltas is set, the raw 90 is sent instead of the negative
                // difference.
                if (value < 0 && !pci.SendNegativeDeltas)
                {
                    value = temp;
                }
            }

            //process and set instance name
            var instancename = "";

            string contextName;
            // The context key groups entries. Single-instance counters use the category name,
            // instance counters use the instance name, and disk drive counters always use an empty
            // context. Only disk drives also fill instancename, with aggregate instances sent
            // under an empty name.
            if (string.IsNullOrEmpty(pci.PerformanceCounter.InstanceName))
            {
                if (discriminated_type != ResourceTypes.DiscDrive)
                {
                    contextName = pci.PerformanceCounter.CategoryName;
                }
                else
                {
                    // DiscDrive Resource Entries don't use a context, so for this special case, use an empty string context
                    contextName = "";
                }
            }
            else
            {
                if (discriminated_type != ResourceTypes.DiscDrive)
                {
                    contextName = pci.PerformanceCounter.InstanceName;
                }
                else
                {
                    // DiscDrive Resource Entries do not use a LocationName
                    // Use an empty string for LocationName and use the empty contextName from the previous IF block
                    contextName = "";
                    // The comparison ignores case, so any of the listed aggregate spellings is
                    // sent under an empty instance name.
                    if (TotalInstanceNames.Any(name => name.Equals(pci.PerformanceCounter.InstanceName, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        instancename = "";
                    }
                    else
                    {
                        instancename = pci.PerformanceCounter.InstanceName;
                    }
                }

                // check the thresholds and don't send the instance if its value does not satisfy the threshold
                if (!string.IsNullOrEmpty(pci.ThresholdInstance))
                {
                    // Thresholds apply only to instances whose name matches the ThresholdInstance
                    // pattern anywhere, since the regex is not anchored. The comparison uses the
                    // value after delta but before the conversion factor below.
                    if (Regex.Match(pci.PerformanceCounter.InstanceName, pci.ThresholdInstance).Success)
                    {
                        var comparison = value.CompareTo(pci.ThresholdValue);

                        var filtered = false;

                        // The operator states the condition an instance must meet to be kept. For
                        // example, gt with threshold 50 and a value of 40 gives a comparison of
                        // -1, which filters the instance out. An unrecognized operator filters
                        // nothing.
                        switch (pci.ThresholdOperator)
                        {
                            case "lt":
                                filtered = comparison >= 0;
                                break;
                            case "lte":
                                filtered = comparison > 0;
                                break;
                            case "gt":
                                filtered = comparison <= 0;
                                break;
                            case "gte":
                                filtered = comparison < 0;
                                break;
                        }

                        if (filtered)
                        {
                            // A filtered instance is recorded rather than removed here.
                            // SendCountersForHostAndMetricType later deletes its whole context
                            // from the matching entry, including attributes that other counters
                            // added for it.
                            instancesFilteredOut.Add(pci.PerformanceCounter.InstanceName);
                            return true;
                        }
                    }
                }
            }

            // Process and set value in cases where the counter value needs conversion (ex. bytes to megabytes)
            if (pci.ConversionFactor > 0 && pci.ConversionFactor != 1.0)
            {
                // Applied only for positive factors other than 1 and re-rounded to the counter's
                // precision. For example, a factor of 1/1048576 turns 2097152 bytes into 2
                // megabytes.
                value = Math.Round(value * pci.ConversionFactor, pci.Precision);
            }

            // If this does not need to be sent to HS, don't do any additional processing
            if (!send_point_to_hs)
            {
                // Reached only by the first sample of a delta counter, whose baseline is now
                // stored.
                return true;
            }

            // Entries need to be grouped to get the context name correct for processes
            // However, the context name changes for these instances after the ID is appended and updated
            if (!entriesByInstance.ContainsKey(contextName))
            {
                // Creates the EntryList for a context the first time any counter in this pass
                // reaches it. All counters that share the context add their attributes to the same
                // list.
                entriesByInstance[contextName] = new EntryList();
            }

            // attribute needs to be parsed from the metric type or the counter name
            int processorCount = RegistryHelper.GetSubkeyNames(null, RegistryHive.LocalMachine, RegistryView.Registry32, "HARDWARE\\DESCRIPTION\\System\\CentralProcessor").Length;

            //if counter is process and id processor time then add another attribute that is for Scaled time
            if (pci.LogTypeName == Process && pci.AttributeName == "% Processor Time" )
            {

                // For the Process category's % Processor Time counter, a second attribute divides
                // the reading by the number of subkeys under the registry's CentralProcessor key.
                // For example, 250 on a four-processor machine gives 62.5. A missing reading still
                // yields the attribute with a null value.
                if(no_value)
                {
                    entriesByInstance[contextName].AddAttribute(pci.LogTypeName, instancename, "% Processor Time Scaled", null);
                }
                else
                {
                    double scaled = value;
                    if (processorCount > 0)
                    {
                        scaled = Math.Round(value / processorCount, pci.Precision);
                    }
                    entriesByInstance[contextName].AddAttribute(pci.LogTypeName, instancename, "% Processor Time Scaled", scaled.ToStringEx(ValueLocation.Datapoint));
                }
            }

            // The extra attributes below use local APIs for processes and memory, so they are
            // added only when the host is this machine.
            if (IsLocalHost(hostname))
            {
                if (pci.LogTypeName == Process && pci.AttributeName == IDProcess)
                {
                    Process process;

                    // The counter value is cast to a process id. A value below 1, or a process
                    // that cannot be opened, skips the ProcessAgeHours attribute without an error.
                    if (TryGetProcessById((int)value, out process))
                    {
                        var processAgeHours = DateTime.Now.Subtract(process.StartTime).TotalHours;
                        entriesByInstance[contextName].AddAttribute(
                            pci.LogTypeName,
                            instancename,
                            ProcessAgeHoursAttr,
                            processAgeHours.ToStringEx(ValueLocation.Datapoint, NumericFormatF2));
                    }
                }

                // Always append the processor count metric that is gathered for the "_Total" instance
                if (pci.LogTypeName == "Processor" && pci.AttributeName == "% Processor Time")
                {
                    // The processor count comes from the same registry subkey count used for
                    // scaling, and it is sent only when that count is positive.
                    if (processorCount > 0)
                    {
                        entriesByInstance[contextName].AddAttribute(pci.LogTypeName, instancename,"Processor Count", processorCount.ToStringEx(ValueLocation.Datapoint));
                    }
                }

                // Always append the Physical Memory metric that is gathered for the "Memory" instance
                if (pci.LogTypeName == "Memory" && pci.AttributeName == "Available Mbytes")
                {
                    // Total memory is converted from bytes to megabytes, and the available share
                    // is taken as a percentage. For example, 17179869184 total bytes gives 16384
                    // MB, and 4 GB available out of 16 GB gives 25.00 percent.
                    var computerInfo = new ComputerInfo();
                    UInt64 totalPhysMemBytes = computerInfo.TotalPhysicalMemory;
                    double totalPhysMemMB = (float)totalPhysMemBytes/1024/1024;
                    double percentAvl = (double)computerInfo.AvailablePhysicalMemory/(double)totalPhysMemBytes*100;

                    entriesByInstance[contextName].AddAttribute(pci.LogTypeName,
                                    instancename,
                                    "TotalMemoryMB",
                                    totalPhysMemMB.ToStringEx(ValueLocation.Datapoint, NumericFormatN0));

                    entriesByInstance[contextName].AddAttribute(pci.LogTypeName,
                                    instancename,
                                    "PercentAvailable",
                                    percentAvl.ToStringEx(ValueLocation.Datapoint, NumericFormatF2));
                }
            }

            // The configured attribute is added after the derived ones, under the configured or
            // default attribute name. Its value is null when the read failed.
            entriesByInstance[contextName].AddAttribute(pci.LogTypeName, instancename, pci.AttributeName,
                no_value ? null : value.ToStringEx(ValueLocation.Datapoint));

            return true;
        }

        /// <summary>
        /// Queues every host thread's InitializeHost with false, then each metric-type thread whose
        /// closure is active or whose counters are not yet initialized. It returns at once; the
        /// work runs on pool threads.
        /// </summary>
        private static void RunThreadsToSendMetricTypes()
        {
            TraceWdp("RunThreadsToSendMetricTypes Begin", s_mtThreadList.Count, DateTime.Now, TimeSpan.Zero);

            foreach (var hostThreadObject in s_hostThreadList)
            {
                ThreadPool.QueueUserWorkItem(hostThreadObject.InitializeHost, false);
            }

            foreach (var threadObject in s_mtThreadList)
            {
                // Threads that are inactive but already initialized are skipped on this tick.
                if (threadObject.ClosureIsActive || !threadObject.PerfCountersInitialized)
                {
                    ThreadPool.QueueUserWorkItem(threadObject.SendMetricCounters);
                }
            }

            TraceWdp("RunThreadsToSendMetricTypes End", s_mtThreadList.Count, DateTime.Now, TimeSpan.Zero);
        }

        /// <summary>
        /// Builds the counter for one category, counter and optional instance on a host, wraps it
        /// with the metric's delta, threshold, precision and conversion settings, appends it to
        /// curPerfCounters, and takes the first sample. Any read error from that sample comes back
        /// through error.
        /// </summary>
        private static void AddCurrentPerformanceCounter(
            string hostname,
            List<PerformanceCounterInfo> curPerfCounters,
            string instance,
            MetricType metricType,
            Metric metric,
            out string error)
        {
            var pc = new PerformanceCounter
            {
                MachineName = hostname,
                CategoryName = metricType.MetricTypeName,
                InstanceName = string.IsNullOrEmpty(instance) ? null : instance,
                CounterName = metric.Name
            };
            var precision = metric.Precision;
            // Clamps the precision to 0 through 15, the digit range Math.Round accepts, so later
            // rounding cannot throw.
            if (precision < 0) precision = 0;
            if (precision > 15) precision = 15;
            // The log type falls back to the category name, and the attribute name falls back to
            // the counter name, when the configuration leaves them empty.
            var pci = new PerformanceCounterInfo
            {
                PerformanceCounter = pc,
                ComputeDelta = metric.ComputeDelta,
                SendNegativeDeltas = metric.SendNegativeDeltas,
                Precision = precision,
                ThresholdOperator = metric.ThresholdOperator,
                ThresholdValue = metric.ThresholdValue,
                ThresholdInstance = metric.ThresholdInstance,
                ResourceTypeName = metricType.ResourceTypeName,
                LogTypeName = string.IsNullOrEmpty(metricType.LogTypeName) ? pc.CategoryName : metricType.LogTypeName,
                AttributeName = string.IsNullOrEmpty(metric.AttributeName) ? pc.CounterName : metric.AttributeName,
                Interval = metricType.CollectionInterval,
                ConversionFactor = metric.ConversionFactor
            };
            // The counter is added before it is sampled, so a counter whose first read fails is
            // still kept for later ticks.
            curPerfCounters.Add(pci);
            // Fetch a first sample so that later reads return a computed value
            GetPerformanceCounterValue(pci, out var temp, out error);
        }

        /// <summary>
        /// Optionally raises the thread pool's worker maximum, then queues each host thread's
        /// InitializeHost with true. It returns without waiting for the queued work.
        /// </summary>
        private static void RunHostThreadsToInitializeMetrics(int maximumAvailableWorkerThreads)
        {               
            ThreadPool.GetMinThreads(out var minWorkerThreads, out _);
            // The maximum is changed only when the requested value exceeds the current minimum
            // worker count, and the completion port maximum is kept as it is.
            if (maximumAvailableWorkerThreads > minWorkerThreads)
            {
                ThreadPool.GetMaxThreads(out _, out var maxCompletionPortThreads);
                ThreadPool.SetMaxThreads(maximumAvailableWorkerThreads, maxCompletionPortThreads);
                TraceWdp("Set ThreadPool maximum threads to: " + maximumAvailableWorkerThreads, s_hostThreadList.Count, DateTime.Now, TimeSpan.Zero);
            }

            TraceWdp("RunHostThreadsToInitializeMetrics Begin", s_hostThreadList.Count, DateTime.Now, TimeSpan.Zero);

            foreach (var hostThreadObject in s_hostThreadList)
            {
                ThreadPool.QueueUserWorkItem(hostThreadObject.InitializeHost, true);
            }

            TraceWdp("RunHostThreadsToInitializeMetrics End", s_hostThreadList.Count, DateTime.Now, TimeSpan.Zero);
        }

        /// <summary>
        /// Rebuilds the shared host and metric-type thread lists from the configuration and returns
        /// the distinct collection intervals. It first clears the old lists, so calling it again
        /// replaces earlier closures instead of adding to them.
        /// </summary>
        private static void InitializeThreadClosures(PerformanceCounterConfiguration pcc, int collectionIntervalRoundDecimals, out List<decimal> intervals)
        {
            // The three collections are cleared before anything is added, because they are static
            // and persist across Initialize calls.
            CollectionHostNames.Clear();
            s_hostThreadList.Clear();
            s_mtThreadList.Clear();

            intervals = new List<decimal>();
            int closureNum = 0;

            var metricTypeListsByHostname = new Dictionary<string, List<MetricTypeThread>>();

            CopyMetricGroups(pcc);
            foreach (PerformanceGroup perfGroup in pcc.MetricsGroup)
            {
                foreach (var hostname in perfGroup.Hosts)
                {
                    if (!CollectionHostNames.ContainsKey(hostname))
                    {
                        CollectionHostNames.Add(hostname, false);
                        metricTypeListsByHostname.Add(hostname, new List<MetricTypeThread>());
                    }

                    foreach (MetricType mType in perfGroup.PerformanceMetricTypes)
                    {
                        // Intervals below the default are raised to it and then rounded to the
                        // configured number of decimals. For example, with a default of 5 and 2
                        // decimals, 3 becomes 5 and 7.256 becomes 7.26. The MetricType object
                        // itself is changed, and this is repeated harmlessly for each host in the
                        // group.
                        if (mType.CollectionInterval < s_defaultInterval)
                        {
                            mType.CollectionInterval = s_defaultInterval;
                        }
                        mType.CollectionInterval = Math.Round(mType.CollectionInterval, collectionIntervalRoundDecimals);

                        if (!intervals.Contains(mType.CollectionInterval))
                        {
                            intervals.Add(mType.CollectionInterval);
                        }

                        // Closure numbers start at 1 and increase across all hosts and groups. A
                        // metric type listed for two hosts therefore gets two threads with
                        // different numbers.
                        var m = new MetricTypeThread(hostname, mType, ++closureNum, SQLInstanceName);
                        s_mtThreadList.Add(m);

                        metricTypeListsByHostname[hostname].Add(m);
                    }
                }
            }

            int hostNum = 0;
            foreach (var host in CollectionHostNames.Keys)
            {
                // Host numbers start at 1 and follow the enumeration order of CollectionHostNames.
                s_hostThreadList.Add(new HostThread(host, metricTypeListsByHostname[host], ++hostNum ));
            }
        }

        // Because the API uses a copy of the original configuration, if the user has multi-target metrics (a metric type that contains some metrics for
        // a performance category across multiple hosts) the metrics defined by the source group need to be copied to the metric types within the target group
        internal static void CopyMetricGroups(PerformanceCounterConfiguration pcc)
        {
            foreach (PerformanceGroup perfGroup in pcc.MetricsGroup)
            {
                // Find metric types with SourceGroup defined
                foreach (MetricType metricType in perfGroup.PerformanceMetricTypes)
                {
                    if (!string.IsNullOrEmpty(metricType.SourceGroup))
                    {
                        // Get the source group
                        var sourceGroup = pcc.MetricsGroup.FirstOrDefault(g => g.Name == metricType.SourceGroup);
                        // Groups are matched by Name and metric types by MetricTypeName, taking
                        // the first match each time. If either lookup finds nothing, the target
                        // metric type keeps its own settings.
                        if (sourceGroup != null)
                        {
                            // Get the matching source metric type from within that group
                            var referencedMetricType =
                                sourceGroup.PerformanceMetricTypes.FirstOrDefault(m => m.MetricTypeName == metricType.MetricTypeName);
                            if (referencedMetricType != null)
                            {
                                metricType.CopyFrom(referencedMetricType);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Registers a resource for one metric type and instance with every data filer connection
        /// and stores the resulting type in resourceTypes, keyed by the metric type name plus an
        /// underscore and the instance. Keys already holding anything other than Unregistered are
        /// left alone. Registration errors come back through error with a trailing newline.
        /// </summary>
        private static void RegisterInstance(
            string hostname, 
            string resourceTypeName,
            string metricTypeName, 
            string instance,
            Dictionary<string, ResourceTypes> resourceTypes,
            out string error)
        {
            // Get error out parameter initialized
            error = "";

            // See if the resource is already registered
            var key = metricTypeName;
            if (!string.IsNullOrEmpty(instance)) // Append the instance name if it is non-empty
            {
                key += '_' + instance;
            }

            // An existing Failure also returns here, so failed registrations are not retried by
            // this method.
            if (resourceTypes.ContainsKey(key) && resourceTypes[key] != ResourceTypes.Unregistered)
            {
                return;
            }

            // Register the resource with each connection if it has not yet been sucessfully registered
            var registerError = string.Empty;
            var registerInstanceResult = (int)ResourceTypes.PerfCounter;
            // Each connection's result overwrites the previous one, so the last connection that
            // returns decides the stored type. A throwing connection keeps the earlier value, and
            // the result stays PerfCounter if every connection throws.
            foreach (var connection in DataFilerManager.Connections)
            {
                var registrar = connection.Value;
                try
                {
                    registerInstanceResult = registrar.RegisterResource(
                        hostname,
                        !string.IsNullOrEmpty(resourceTypeName) ? resourceTypeName : metricTypeName,
                        instance,
                        ResourceTypes.PerfCounter,
                        out registerError);
                }
                catch
                {
                    // Ignore this connection and register with the next
                }
            }

            // When the registered type is the web application type, IIS is searched for the
            // matching application's binding. Failures there are logged as warnings and do not
            // stop the type from being stored.
            if (registerInstanceResult == (int)ResourceTypes.HyperspaceWeb)
            {
                // Attempt to collect accompanying resource attributes from IIS
                try
                {
                    RegisterWebAppHost(hostname, instance);
                }
                catch (Exception e)
                {
                    // In this case, return a warning so that this issue is more visible
                    Logger.LogStatus(EventLogEntryType.Warning, $"Unable to retrieve Hyperspace Web site details from IIS. \n{e.Message}\n");
                }
            }

            // Set or update the ResourceTypeId for this resource
            if (resourceTypes.ContainsKey(key))
            {
                // Overwrites an Unregistered entry, or adds a new key, with the registration
                // result cast to the enum.
                resourceTypes[key] = (ResourceTypes)registerInstanceResult;
            }
            else
            {
                resourceTypes.Add(key, (ResourceTypes)registerInstanceResult);
            }

            if (!string.IsNullOrEmpty(registerError))
            {
                error += registerError + "\n";
            }
        }

        /// <summary>
        /// Finds the first IIS application whose path, once transformed to an instance name, equals
        /// instance ignoring case. It then picks one binding for that site and registers host, port
        /// and secure flag with every connection. Nothing is registered when no application matches
        /// or the site has neither HTTP nor HTTPS bindings.
        /// </summary>
        private static void RegisterWebAppHost(string hostname, string instance)
        {
            using (ServerManager serverManager = new ServerManager())
            {
                foreach (var site in serverManager.Sites)
                {
                    foreach (var application in site.Applications)
                    {
                        // Only the first matching application across all sites is used; the method
                        // returns after handling it.
                        if (string.Equals(TransformIisApplicationPathToHyperspaceWebInstanceName(application.Path), instance, StringComparison.OrdinalIgnoreCase))
                        {
                            // In Hyperspace, different bindings are tried on a first come first serve basis so define lists to support finding the first data point to send
                            bool has_http = false, has_https = false;
                            int http_port = 80, https_port = 443;
                            string http_host = string.Empty, https_host = string.Empty, http_address = string.Empty, https_address = string.Empty;

                            var http_bindings = new List<Binding>();
                            var https_bindings = new List<Binding>();

                            // The loop sorts bindings by protocol, ignoring case. The last binding
                            // of each protocol it sees is then replaced by the preference checks
                            // below.
                            foreach (var binding in site.Bindings)
                            {
                                if (binding.Protocol.ToUpper() == "HTTP")
                                {
                                    http_bindings.Add(binding);
                                    has_http = true;
                                    http_port = binding.EndPoint.Port;
                                    http_host = binding.Host;
                                    http_address = binding.EndPoint.Address.ToString();
                                }
                                else if (binding.Protocol.ToUpper() == "HTTPS")
                                {
                                    https_bindings.Add(binding);
                                    has_https = true;
                                    https_port = binding.EndPoint.Port;
                                    https_host = binding.Host;
                                    https_address = binding.EndPoint.Address.ToString();
                                }
                            }

                            // Find the first non-empty host and use that value when sending the point to HS
                            if (http_bindings.Exists(b => b.Host != string.Empty))
                            {
                                // Each protocol prefers the first binding that has a host header;
                                // failing that, it takes the first binding with an empty host. For
                                // example, bindings with hosts "" and "app.local" select
                                // "app.local".
                                var binding = http_bindings.Find(b => b.Host != string.Empty);
                                http_port = binding.EndPoint.Port;
                                http_host = binding.Host;
                                http_address = binding.EndPoint.Address.ToString();
                            }
                            // See if there is an entry with no host if no non-empty host entries are found
                            else if (http_bindings.Exists(b => b.Host == string.Empty))
                            {
                                var binding = http_bindings.Find(b => b.Host == string.Empty);
                                http_port = binding.EndPoint.Port;
                                http_host = binding.Host;
                                http_address = binding.EndPoint.Address.ToString();
                            }

                            // Find the first non-empty host and use that value when sending the point to HS
                            if (https_bindings.Exists(b => b.Host != string.Empty))
                            {
                                var binding = https_bindings.Find(b => b.Host != string.Empty);
                                https_port = binding.EndPoint.Port;
                                https_host = binding.Host;
                                https_address = binding.EndPoint.Address.ToString();
                            }
                            // See if there is an entry with no host if no non-empty host entries are found
                            else if (https_bindings.Exists(b => b.Host == string.Empty))
                            {
                                var binding = https_bindings.Find(b => b.Host == string.Empty);
                                https_port = binding.EndPoint.Port;
                                https_host = binding.Host;
                                https_address = binding.EndPoint.Address.ToString();
                            }

                            int port = 80;
                            string host = string.Empty; // Will use hostname or machine name because IP address not descriptive enough
                            bool use_secure = false;

                            // HTTPS wins over HTTP whenever both exist. Within the chosen
                            // protocol, a specific bound address replaces the empty default, and a
                            // host header replaces the address.
                            if (has_https)
                            {
                                port = https_port;
                                if (https_address != "0.0.0.0") host = https_address;
                                if (!string.IsNullOrEmpty(https_host)) host = https_host;
                                use_secure = true;
                            }
                            else if (has_http)
                            {
                                port = http_port;
                                if (http_address != "0.0.0.0") host = http_address;
                                if (!string.IsNullOrEmpty(http_host)) host = http_host;
                                use_secure = false;
                            }
                            // If it cannot be determined the type of binding, return no data points early but do not throw an error
                            else
                            {
                                return;
                            }

                            if (string.IsNullOrEmpty(host))
                            {
                                // When neither a host header nor a specific address is set, the
                                // monitored host name is used.
                                host = hostname;
                            }

                            foreach (var connection in DataFilerManager.Connections)
                            {
                                var registrar = connection.Value;
                                registrar.RegisterWebAppHost(hostname, instance, host, port, use_secure);
                            }
                            // Returns after the first match, so later sites or applications with
                            // the same transformed path are ignored.
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns an IIS application path into an instance name by dropping one leading slash and
        /// replacing every remaining slash with an underscore. For example, /app/sub becomes
        /// app_sub, while the root path "/" is kept at length 1 and becomes "_".
        /// </summary>
        internal static string TransformIisApplicationPathToHyperspaceWebInstanceName(string iisApplicationPath)
        {
            // Handle IIS registrations at the top layer of the path.
            // Ex: In this case, the registration will look like /log but we want "log" for the Instance name
            if (iisApplicationPath.Length > 1 && iisApplicationPath.StartsWith("/"))
            {
                iisApplicationPath = iisApplicationPath.Substring(1);
            }

            iisApplicationPath = iisApplicationPath.Replace('/', Underscore);
            return iisApplicationPath;
        }

        /// <summary>
        /// Throws ArgumentException for a null or empty list, or for any value that is not
        /// positive. The gcd comes from Euclid's remainder steps on decimals, so fractional
        /// intervals work. For example, 5 and 7.5 give 7.5 % 5 = 2.5, then 5 % 2.5 = 0, so the gcd
        /// is 2.5.
        /// </summary>
        private static void ComputeLcmAndGcd(List<decimal> nums, out decimal lcm, out decimal gcd)
        {
            if (nums == null || nums.Count < 1)
            {
                throw new ArgumentException("Missing the integer list for computing LCM and GCD.");
            }

            foreach (var item in nums)
            {
                if (item <= 0.0M)
                {
                    throw new ArgumentException("Attempt to compute LCM and GCD for integers which are not all positive.");
                }
            }

            // The running gcd is folded with each later value. The loop ends when one side reaches
            // zero, and the other side is the gcd of the pair.
            gcd = nums[0];
            var g = gcd;
            for (var i = 1; i < nums.Count; i++)
            {
                var y = nums[i];
                while (g != 0 && y != 0)
                {
                    if (g > y)
                    {
                        g = g % y;
                    }
                    else
                    {
                        y = y % g;
                    }
                }

                if (g == 0)
                {
                    gcd = y;
                }
                else
                {
                    gcd = g;
                }
                g = gcd;
            }

            // The multiple is the first value times each later value divided by the gcd. For
            // example, 5 and 7.5 with gcd 2.5 give 5 × 3 = 15, which is a whole number of gcd
            // steps, so the step counter can land on it exactly.
            lcm = nums[0];
            for (var i = 1; i < nums.Count; i++)
            {
                lcm = lcm * (nums[i] / gcd);
            }
        }

        /// <summary>
        /// Wraps PerformanceCounterCategory.InstanceExists so that any exception, such as an
        /// unreachable host, counts as the instance not existing.
        /// </summary>
        private static bool InstanceExists(string instanceName, string categoryName, string hostname)
        {
            try
            {
                return PerformanceCounterCategory.InstanceExists(instanceName, categoryName, hostname);
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region Internal Methods Used for Testing
        /// <summary>
        /// Registers each listed instance with RegisterInstance and joins their errors. Each error
        /// already ends with the newline that RegisterInstance appends.
        /// </summary>
        internal static void RegisterInstances(
            string hostname,
            string resourceTypeName,
            string metricTypeName,
            Dictionary<string, ResourceTypes> resourceTypes,
            string[] presentInstances,
            out string error)
        {
            error = "";

            foreach (string instance in presentInstances)
            {
                RegisterInstance(hostname, resourceTypeName, metricTypeName, instance, resourceTypes, out var instanceError);
                if (!string.IsNullOrEmpty(instanceError))
                {
                    error += instanceError;
                }
            }
        }

        /// <summary>
        /// Creates and samples counters for every metric of the metric type across the given
        /// instances, appending them to curPerfCounters. Per-counter read errors are joined with
        /// newlines, and seenMetrics skips an identifier that has already been added.
        /// </summary>
        internal static void InitializeCountersForHostAndMetricType(
            string hostname,
            MetricType metricType,
            List<PerformanceCounterInfo> curPerfCounters,
            string[] presentInstances,
            out string error)
        {
            error = "";

            var seenMetrics = new List<string>();
            foreach (var metric in metricType.PerformanceMetrics)
            {
                // Gets a unique name for each CounterName and InstanceName combination to ensure that each Metric is only added once
                var identifier = metric.Name;

                foreach (string instance in presentInstances)
                {
                    if (!string.IsNullOrEmpty(instance))
                    {
                        identifier += '_' + instance;
                    }

                    // For a single-instance category the instance list is [""], so the identifier
                    // is just the counter name.
                    if (!seenMetrics.Contains(identifier))
                    {
                        seenMetrics.Add(identifier);

                        AddCurrentPerformanceCounter(hostname, curPerfCounters, instance, metricType, metric, out var perfCounterError);
                        if (!string.IsNullOrEmpty(perfCounterError))
                        {
                            error += perfCounterError + "\n";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works out which instances to collect and whether the instance list should be enumerated
        /// again on later sends. If the category cannot be found it returns false with [""]. A
        /// single-instance category returns true with [""]. With no literals and no regexes, every
        /// instance except the aggregate ones is returned. Any other exception returns false with
        /// null instances and category.
        /// </summary>
        internal static bool GetPresentInstances(string hostname, MetricType metricType, out bool fetchInstances, out PerformanceCounterCategory pcc, out string[] instances)
        {
            try
            {
                if (!TryGetPerformanceCounterCategory(hostname, metricType, out pcc))
                {           
                    fetchInstances = false;
                    instances = new string[] { "" };
                    return false;
                }

                // Only MultiInstance categories have instances; every other category type is read
                // once with an empty instance name.
                var pccType = pcc.CategoryType;
                if (!pccType.Equals(PerformanceCounterCategoryType.MultiInstance))
                {
                    fetchInstances = false;
                    instances = new string[] { "" };
                    return true;
                }

                // When nothing is configured, the instance list is enumerated, and fetchInstances
                // is set so that later sends pick up new instances and drop vanished ones.
                if (metricType.Instances.Literals.Count == 0 && metricType.Instances.Regexes.Count == 0) //nothing is specified
                {
                    fetchInstances = true;
                    var temp = new List<string>(pcc.GetInstanceNames());
                    foreach (var name in TotalInstanceNames) // Remove __Total__ instance names
                    {
                        temp.Remove(name);
                    }
                    instances = temp.ToArray();

                    return true;
                }

                // Literal names are taken as written, with duplicates removed, and are not checked
                // against the live instance list. With literals only, fetchInstances stays false,
                // so the list is fixed.
                fetchInstances = false;
                var combined = new List<string>();
                foreach (string instance in metricType.Instances.Literals)
                {
                    if (!combined.Contains(instance))
                    {
                        combined.Add(instance);
                    }
                }

                // Each live instance name is tested against every pattern. A pattern that throws
                // is traced and skipped, and matches already in the list are not added twice.
                if (metricType.Instances.Regexes.Count > 0)
                {
                    fetchInstances = true;
                    foreach (string name in pcc.GetInstanceNames())
                    {
                        foreach (string pattern in metricType.Instances.Regexes)
                        {
                            try
                            {
                                if (Regex.IsMatch(name, pattern) && !combined.Contains(name))
                                {
                                    combined.Add(name);
                                }
                            }
                            catch (Exception e)
                            {
                                TraceWdp("GetPresentInstances", 0, DateTime.Now, TimeSpan.Zero, hostname, metricType.MetricTypeName, null, null, " Error in regex: < " + pattern + " > exception: " + e.Message);
                            }
                        }
                    }
                }
                instances = combined.ToArray();

                return true;
            }
            catch (Exception) // Will catch Win32Errors
            {
                // Returns false with no instances, so callers add no counters for this metric
                // type.
                fetchInstances = false;
                instances = null;
                pcc = null;
                return false;
            }
        }

        private static bool TryGetPerformanceCounterCategory(string hostname, MetricType metricType, out PerformanceCounterCategory pcc)
        {
            var metricTypeName = metricType.MetricTypeName;

            try
            {
                return TryGetPerformanceCounterCategoryWithEnumValidation(hostname, metricTypeName, out pcc);
            }
            catch (InvalidOperationException)
            {
                // Comparing to FQDN to safe guard against cases of local deployment where host might be configured to FQDN
                if (IsLocalHost(hostname)) // Save all instance bashing
                {
                    return TryGetPerformanceCounterCategoryWithEnumValidation(_fqdnName, metricTypeName, out pcc);
                }

                pcc = null;
                return false;
            }
            catch (Exception)
            {
                pcc = null;
                return false;
            }
        }

        /// <summary>
        /// Constructs the category for the host and reads CategoryType. The lookup succeeds only
        /// when the returned type is a defined member of PerformanceCounterCategoryType.
        /// </summary>
        private static bool TryGetPerformanceCounterCategoryWithEnumValidation(string hostname, string metricTypeName, out PerformanceCounterCategory pcc)
        {
            pcc = new PerformanceCounterCategory(metricTypeName, hostname);
            return Enum.IsDefined(typeof(PerformanceCounterCategoryType), pcc.CategoryType);
        }

        /// <summary>
        /// Prepares the delta counters in curPerfCounters by restoring each one's baseline from the
        /// recent-values file when that entry is fresh, then taking one sample. Read errors are
        /// reported only for instances that still exist.
        /// </summary>
        internal static void InitializeComputeDeltaCounters(
            string hostname,
            MetricType metricType,
            List<PerformanceCounterInfo> curPerfCounters,
            out string error)
        {
            error = "";

            // Return early if no counters are using ComputeDelta
            if (!curPerfCounters.Any(pci => pci.ComputeDelta))
            {
                return;
            }

            // The file is read once per host and metric type, and only when at least one counter
            // uses ComputeDelta.
            var computeDeltaRecentValuesFromFile = s_computeDeltaRecentValuesFileProvider.ReadRecentValuesForHostnameAndMetricType(hostname, metricType.MetricTypeName);

            var now = DateTime.UtcNow;
            foreach (var pci in curPerfCounters)
            {
                if (pci.ComputeDelta)
                {
                    // The restored baseline is set before the sample, and
                    // GetPerformanceCounterValue does not touch RecentValue. The first send can
                    // therefore form a delta against the saved value.
                    UpdateRecentValueIfFound(computeDeltaRecentValuesFromFile, now, pci);

                    // Initialize the recent counter value by calling NextValue()
                    if (!GetPerformanceCounterValue(pci, out var value, out var valError))
                    {
                        if (InstanceExists(pci.PerformanceCounter.InstanceName, pci.PerformanceCounter.CategoryName, hostname))
                        {
                            error += valError + "\n";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the saved RecentValue into the counter when the file holds an equivalent counter
        /// whose LastUpdated falls within about one interval before now.
        /// </summary>
        internal static void UpdateRecentValueIfFound(Counter computeDeltaRecentValuesFromFile, DateTime now, PerformanceCounterInfo pci)
        {
            // The window runs from 1.05 to 0.95 intervals ago. For example, with a 5-minute
            // interval, a value saved between 5.25 and 4.75 minutes ago is restored; anything
            // older or newer leaves RecentValue unset.
            var lastUpdatedCutoffForTimely = now.AddMinutes(-1.05 * (double)pci.Interval);
            var lastUpdatedCutoffForTooLate = now.AddMinutes(-0.95 * (double)pci.Interval);

            if (computeDeltaRecentValuesFromFile != null)
            {
                // According to style cop, indexing with single entry is slower, still perf is not a worry
                // https://msdn.microsoft.com/en-us/library/bb386914.aspx#Recommendation1
                var computeDeltaRecentValueFromFile = computeDeltaRecentValuesFromFile.PerformanceCounters.FirstOrDefault(counter => counter.IsEquivalentPerformanceCounter(pci.PerformanceCounter));
                if (computeDeltaRecentValueFromFile != null
                    && lastUpdatedCutoffForTimely < computeDeltaRecentValueFromFile.LastUpdated
                    && lastUpdatedCutoffForTooLate > computeDeltaRecentValueFromFile.LastUpdated)
                {
                    pci.RecentValue = computeDeltaRecentValueFromFile.RecentValue;
                }
            }
        }

        // Internal so that tests can call it directly
        internal static void SendCountersForHostAndMetricType(
            string hostname,
            int closureNumber,
            MetricType metricType,
            List<PerformanceCounterInfo> curPerfCounters,
            Dictionary<string, ResourceTypes> resourceTypes,
            bool fetchInstances,
            out string error)
        {
            // Sends one tick's data for a host and metric type. It reads each due counter into
            // per-context entry lists, drops vanished counters, adds counters for new instances
            // when enumeration is on, formats context names and attributes, writes every context
            // to every connection, and finally saves the delta baselines of the counters collected
            // on this tick. Errors are joined into error, one per line.
            error = "";

            var values = new Dictionary<string, EntryList>();
            var removelist = new List<PerformanceCounterInfo>();
            var computeDeltaCounters = new List<PerformanceCounterInfo>();
            var instancesFilteredOut = new List<String>();

            // Timer to track iterating over counters
            Stopwatch sw1 = new Stopwatch();

            // Timer to track overall function execution time
            Stopwatch sw2 = Stopwatch.StartNew();

            foreach (var pci in curPerfCounters)
            {
                var t1 = DateTime.Now;
                sw1.Start();

                // Check if the interval time is such that the current counter should be collected
                if ((s_intervalCounter % pci.Interval) != 0)
                {
                    // A counter is due only when the current interval step is a multiple of its
                    // interval. For example, with steps of 5 a 15-minute counter runs at 0 and 15
                    // but not at 5 or 10.
                    continue;
                }

                if (pci.ComputeDelta)
                {
                    // Only delta counters that were due on this tick are recorded, so the file
                    // keeps the last saved baseline for the others.
                    computeDeltaCounters.Add(pci);
                }

                // Entries accumulate in values keyed by context, while vanished and filtered
                // instances go into removelist and instancesFilteredOut for the steps below.
                if (!GetPerformanceCounterValueForInstance(hostname, pci, resourceTypes, fetchInstances, values, removelist, instancesFilteredOut, out var currentOperationError))
                {
                    error += currentOperationError + "\n";
                }
                sw1.Stop();
                TraceWdp("GetPerformanceCounterValueForInstance", closureNumber, t1, sw1.Elapsed, hostname,
                            metricType.MetricTypeName, pci.PerformanceCounter.CounterName, pci.PerformanceCounter.InstanceName,
                            currentOperationError);
                sw1.Reset();

                // When a writer is waiting on PerfCounterSync and this call has run longer than
                // the default interval, the method traces the counter it reached and returns.
                // Nothing from this tick is sent, and no baselines are saved.
                if (PerfCounterSync.WaitingWriteCount > 0)
                {
                    TimeSpan currentClosureRuntime = sw2.Elapsed;
                    if ((decimal)currentClosureRuntime.TotalMinutes > s_defaultInterval)
                    {
                        string currOperationStatusMsg = "Collection taking too long; Other thread(s) waiting; Quitting early";
                        int currClosureNumber = closureNumber;
                        DateTime tDateTime = DateTime.Now;
                        DateTime currStartTime = tDateTime.Subtract(sw2.Elapsed);
                        TimeSpan currMetricCollectionTimeSoFar = sw2.Elapsed;
                        string currMachineName = hostname;
                        string currMetricTypeName = metricType.MetricTypeName;
                        string currMetricName = pci.PerformanceCounter.CounterName;
                        string currInstanceName = pci.PerformanceCounter.InstanceName;

                        TraceWdp(currOperationStatusMsg,
                                    currClosureNumber,
                                    currStartTime,
                                    currMetricCollectionTimeSoFar,
                                    currMachineName,
                                    currMetricTypeName,
                                    currMetricName,
                                    currInstanceName,
                                    String.Empty);
                        return;
                    }
                }
            }

            // Vanished counters are removed from both lists, so they are neither collected again
            // nor saved to the baseline file.
            foreach (var pci in removelist)
            {
                curPerfCounters.Remove(pci);
                computeDeltaCounters.Remove(pci);
            }

            // With enumeration on, every metric is paired with every instance. Any pair without an
            // existing counter gets a new counter with only its first sample and is registered; it
            // is collected from the next due tick onward.
            if (fetchInstances && GetPresentInstances(hostname, metricType, out _, out var pcc, out var instances))
            {
                foreach (Metric metric in metricType.PerformanceMetrics)
                {
                    foreach (string instance in instances)
                    {
                        if (curPerfCounters.Exists(p => p.PerformanceCounter.InstanceName.Equals(instance) &&
                                                        p.PerformanceCounter.CategoryName.Equals(metricType.MetricTypeName) &&
                                                        p.PerformanceCounter.CounterName.Equals(metric.Name)))
                        {
                            continue;
                        }

                        // The category's MachineName is used, which is the fully qualified name
                        // when the local lookup fell back to it.
                        AddCurrentPerformanceCounter(pcc.MachineName, curPerfCounters, instance, metricType, metric, out var perfCounterError);
                        if (!string.IsNullOrEmpty(perfCounterError))
                        {
                            error += perfCounterError + "\n";
                        }

                        // errors in registration are unreported.
                        RegisterInstance(hostname, metricType.ResourceTypeName,
                            string.IsNullOrEmpty(metricType.LogTypeName) ? metricType.MetricTypeName : metricType.LogTypeName, instance, resourceTypes, out var registerInstanceError);
                        if (!string.IsNullOrEmpty(registerInstanceError))
                        {
                            error += registerInstanceError;
                        }
                    }
                }
            }
            sw1.Stop();
            sw1.Reset();

            // Send all contexts simultaneously for pc counter type of gauge where the metrics are not computed based on two consecutive values
            foreach (var instance in values.Keys)
            {
                // Removes filtered contexts only from the entry whose type is the metric type's
                // log type name, or its name when no log type is set, matching each context by
                // exact name.
                if (instancesFilteredOut.Count > 0)
                {
                    var entryFound = values[instance].Entries.Find(en => en.EntryType.Equals(string.IsNullOrEmpty(metricType.LogTypeName) ? metricType.MetricTypeName : metricType.LogTypeName));
                    if (entryFound != null)
                    {
                        foreach (var instanceNotToBeSent in instancesFilteredOut)
                        {
                            var cxt = entryFound.Contexts.Find(ctx => ctx.Name.Equals(instanceNotToBeSent));
                            if (cxt != null)
                            {
                                entryFound.Contexts.Remove(cxt);
                            }
                        }
                    }
                }

                /*
                * Format context names for directly matched and regex matched processes
                * Context names for processes can be formatted in three ways:
                *      CONTEXTNAME_PID: Typical format for a process, appends pid to the observed context name.
                *                  Ex: java_1234
                *      SERVICENAME_PID: This format is used in cases where a service is hosted by the SERVICENAME
                *                  process (EpicSvcMaster_PID) or when a process is launched by a service (EpicSvcHost_PID)
                *                  In either case, the name of the service is appended after to get SERVICENAME_PID
                *                  Ex: EpicSvcMaster_SQLHostAgentService_1234
                *      W3WP_APPPOOL:   W3WP (w3wp) indicates a process is part of an app pool.
                *                  The name of the app pool is appended to get the metric data into HS
                *                  in a format that can easily ingested by hyperspace webapp registrations
                *                  Ex: w3wp_DefaultAppPool
                */
                FormatContextNames(metricType.MetricTypeName, hostname, instance, values, GetWmiQueryResult, GetPerfCounterValue, GetPerfCounterInstances);

                //Format attribute key for SQL perf counters
                FormatAttributes(metricType.MetricTypeName, values[instance].Entries);

                var t1 = DateTime.Now;
                sw1.Start();
                var instanceError = "";
                try
                {
                    // Each connection receives the same entries with a fresh UTC timestamp and the
                    // metric type's priority. A nonzero return is recorded as a failure for that
                    // instance.
                    foreach (var connection in DataFilerManager.Connections)
                    {
                        if (connection.Value.WriteEntryList(hostname, instance, DateTime.UtcNow, values[instance], metricType.Priority) != 0)
                        {
                            instanceError = "Failed to send data for instance " + instance;
                            error += instanceError + "\n";
                        }
                    }
                }
                catch (Exception e)
                {
                    // An exception stops the writes to the remaining connections for this
                    // instance. Its message goes to the trace but is not added to error.
                    instanceError = "Exception in WriteEntryList: " + e.Message;
                }
                sw1.Stop();
                TraceWdp("WriteEntryList", closureNumber, t1, sw1.Elapsed, hostname, null, null,
                            instance, instanceError);
                sw1.Reset();
            }

            // Write only performance counters with computeDelta true to the existing temporary caching file
            s_computeDeltaRecentValuesFileProvider.WriteCountersForHostnameAndMetricType(hostname, metricType.MetricTypeName, computeDeltaCounters, DateTime.UtcNow);
        }

        /// <summary>
        /// Runs the WMI query and returns the Name of its single result. No result or more than one
        /// result ends in an exception, which FormatContextNames catches for each context.
        /// </summary>
        private static string GetWmiQueryResult(string query)
        {
            var mos = new ManagementObjectSearcher(query);
            return (string)mos.Get().OfType<ManagementObject>().SingleOrDefault()["Name"];
        }

        /// <summary>
        /// Takes one sample from a new counter. That suits raw counters such as ID Process and
        /// Creating Process ID; a rate counter would read 0 on this first sample.
        /// </summary>
        private static float GetPerfCounterValue(string categoryName, string counterName, string instanceName, string hostname)
        {
            using (var pc = new PerformanceCounter(categoryName, counterName, instanceName, hostname))
            {
                return pc.NextValue();
            }
        }

        /// <summary>
        /// Lists the current instance names of a category on a host, such as the W3SVC_W3WP
        /// instances that GetAppPoolNameFromPid parses.
        /// </summary>
        private static string[] GetPerfCounterInstances(string categoryName, string hostname)
        {
            var pc = new PerformanceCounterCategory(categoryName, hostname);
            return pc.GetInstanceNames();
        }

        private static Process GetProcessById(int processId)
        {
            return System.Diagnostics.Process.GetProcessById(processId);
        }

        /// <summary>
        /// Uses the real process lookup. The overload below takes the lookup as a delegate so it
        /// can be replaced.
        /// </summary>
        private static bool TryGetProcessById(int processId, out Process process)
        {
            return TryGetProcessById(processId, GetProcessById, out process);
        } 

        /// <summary>
        /// Ids below 1 fail at once, and any exception from the lookup, such as a process that has
        /// already exited, becomes false with a null process.
        /// </summary>
        internal static bool TryGetProcessById(int processId, GetProcessByIdOp getProcessByIdOp, out Process process)
        {
            process = null;

            if (processId < 1)
            {
                return false;
            }

            try
            {
                process = getProcessByIdOp(processId);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Stores the input's connections, default interval, logger, delta file provider and SQL
        /// instance, then loads the counter configuration and builds the thread closures. It sets
        /// timerInterval in milliseconds to the gcd of the intervals, then queues host
        /// initialization. Disabled monitoring, no hosts, a configuration read failure or a bad
        /// interval list set timerInterval to -1 and return early, with read and interval failures
        /// also added to warnings.
        /// </summary>
        public static void Initialize(PerformanceDataProviderInput input, out int timerInterval, List<string> warnings)
        {
            DataFilerManager = input.DataFilerConnections;

            s_defaultInterval = input.DefaultInterval;
            Logger = input.EventLogger;
            s_computeDeltaRecentValuesFileProvider = new ComputeDeltaRecentValuesFileProvider(input.ComputeDeltaRecentDataPath);
            SQLInstanceName = input.SQLInstanceName;

            var t1 = DateTime.Now;

            // Timer to track overall function execution time
            Stopwatch sw1 = new Stopwatch();
            sw1.Start();
            TraceWdp("WDP Initialize Begin", t1, TimeSpan.Zero);

            try
            {
                // A resolution failure is ignored and leaves _fqdnName null, so local detection
                // then relies on the machine name and LOCALHOST.
                _fqdnName = Dns.GetHostEntry(LocalHost).HostName;
            }
            catch
            {
            }

            // A provisional timer period is set from the default interval; for example, 5 minutes
            // gives 300000 ms. It is replaced once the gcd is known.
            timerInterval = Convert.ToInt32(s_defaultInterval * 60M * 1000);

            PerformanceCounterConfiguration pcc = null;
            List<decimal> intervals;

            try
            {
                var s = new System.Xml.Serialization.XmlSerializer(typeof(PerformanceCounterConfiguration));
                // The configuration is read from Config\PerformanceCounter.config under the
                // application path. It is opened with ReadWrite sharing, so a file that is open
                // elsewhere can still be read.
                using (Stream pccStream = new FileStream(Path.Combine(input.ApplicationPath,@"Config\PerformanceCounter.config"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    pcc = (PerformanceCounterConfiguration)s.Deserialize(pccStream);
                }
                if (!pcc.On)
                {
                    TraceWdp("PerformanceCounterDataProvider Initialize End", t1, sw1.Elapsed, "Monitor not enabled");
                    // -1 tells the caller there is nothing to schedule.
                    timerInterval = -1;
                    return;
                }
            }
            catch (Exception e)
            {
                warnings.Add(e.Message);
                TraceWdp("PerformanceCounterDataProvider Initialize End", t1, sw1.Elapsed);
                timerInterval = -1;
                return;
            }

            var hostExist = false;
            foreach (var metricGroup in pcc.MetricsGroup)
            {
                if (metricGroup.Hosts.Count > 0)
                {
                    hostExist = true;
                    break;
                }
            }

            if (!hostExist)
            {
                TraceWdp("PerformanceCounterDataProvider Initialize End", t1, sw1.Elapsed, "No host is monitored");
                timerInterval = -1;
                return;
            }

            foreach (var metricGroup in pcc.MetricsGroup)
            {
                // Every LOCALHOST entry, in any letter case, is replaced with this machine's name,
                // so the per-host threads and registrations use a real name.
                var hostIndex = metricGroup.Hosts.FindIndex(h => h.ToUpper() == LocalHost);
                while (hostIndex != -1)
                {
                    metricGroup.Hosts[hostIndex] = Environment.MachineName;
                    hostIndex = metricGroup.Hosts.FindIndex(h => h.ToUpper() == LocalHost);
                }
            }

            InitializeThreadClosures(pcc, input.CollectionIntervalRoundDecimals, out intervals);

            TraceWdp("Host Closures Initialized", s_hostThreadList.Count, DateTime.Now, TimeSpan.Zero);
            TraceWdp("MetricType Closures Initialized", s_mtThreadList.Count, DateTime.Now, TimeSpan.Zero);

            // Intialize GCD and LCM
            try
            {
                ComputeLcmAndGcd(intervals, out s_lcm, out s_gcd);
                // The timer period is the gcd in minutes converted to milliseconds; for example, a
                // gcd of 2.5 gives 150000. Host initialization is queued only after this succeeds.
                timerInterval = Convert.ToInt32(s_gcd * 60M * 1000);
            }
            catch (Exception e)
            {
                warnings.Add("Warning in generating time interval: " + e.Message);
                TraceWdp("WDP Performance Counter Initialize End", t1, sw1.Elapsed);
                timerInterval = -1;
                return;
            }

            // Intialize performance counters for each metric type thread
            RunHostThreadsToInitializeMetrics(input.MaximumAvailableThreads);

            sw1.Stop();
            TraceWdp("WDP Performance Counter Initialize End", t1, sw1.Elapsed);
        }

        /// <summary>
        /// Runs one timer tick. It validates the connections, queues the threads for the current
        /// interval step, then advances the step by the gcd and wraps it at the common multiple. It
        /// throws instead of queuing when no connection is usable.
        /// </summary>
        public static void CollectAndSendMetrics()
        {
            var t1 = DateTime.Now;

            // Timer to track overall function execution time
            Stopwatch sw1 = new Stopwatch();
            sw1.Start();
            TraceWdp("WDP Performance Counter CollectAndSendMetrics Begin", t1, TimeSpan.Zero);

            // Connection check logic
            var invalidConnectionCount = 0;
            var invalidPingCount = 0;
            var pingError = string.Empty;
            foreach (var connection in DataFilerManager.Connections)
            {
                var ambassador = connection.Value;
                if (ambassador == null)
                {
                    invalidConnectionCount++;
                    continue;
                }

                pingError = ambassador.Ping();
                if (!string.IsNullOrEmpty(pingError))
                {
                    invalidPingCount++;
                }
            }

            // Also true when there are no connections at all, since 0 equals 0.
            if (invalidConnectionCount == DataFilerManager.Connections.Count)
            {
                throw new WdpDfaException("The performance counter data provider has not been initialized properly.");
            }

            // The exception carries the last ping error seen; a null connection is not counted as
            // a failed ping.
            if (invalidPingCount == DataFilerManager.Connections.Count)
            {
                throw new WdpPingException("Failed to connect to System Pulse servers.\nReason: " + pingError);
            }

            // Thread logic
            s_intervalCounter = s_nextIntervalCounter;
            // The threads read s_intervalCounter while they run, and it changes only at the next
            // call.
            RunThreadsToSendMetricTypes();

            // For example, with intervals 5 and 15 the step runs 0, 5, 10, then 15 wraps to 0.
            // Step 0 collects both intervals, while steps 5 and 10 collect only the 5-minute
            // counters.
            s_nextIntervalCounter = s_intervalCounter + s_gcd;
            if (s_nextIntervalCounter == s_lcm)
            {
                s_nextIntervalCounter = 0;
            }
            sw1.Stop();
            TraceWdp("WDP Performance Counter CollectAndSendMetrics End", t1, sw1.Elapsed);
        }

        #endregion

        /// <summary>
        /// Adds a SQLInstanceName attribute to every context of every entry for SQL Server
        /// categories. Names starting with SQLServer: get an empty instance, and
        /// MSSQL$NAME:Category gets NAME. Any other category is left untouched.
        /// </summary>
        internal static void FormatAttributes(string metricTypeName, List<Entry> entries)
        {
            string instanceName = null;
            if (metricTypeName.StartsWith("SQLServer:"))
            {
                instanceName = "";
            }
            else if (metricTypeName.StartsWith("MSSQL$") && metricTypeName.Contains(':'))
            {
                // For example, MSSQL$PROD:Buffer Manager becomes PROD:Buffer Manager after the
                // prefix is removed, then PROD after cutting at the first colon.
                instanceName = metricTypeName.Replace("MSSQL$", "");
                instanceName = instanceName.Remove(instanceName.IndexOf(':'));
            }

            if (instanceName != null)
            {
                foreach (var entry in entries)
                {
                    foreach (var ctx in entry.Contexts)
                    {
                        ctx.AddAttribute(SQLInstanceNameAttr, instanceName);
                    }
                }
            }
        }

        private static void FormatContextNames(
            string metricTypeName,
            string hostname,
            string instance,
            Dictionary<string, EntryList> entriesByInstance,
            WmiQueryOperation wmiQueryMethod,
            PerfCounterValOp perfValMethod,
            PerfCounterInstOp perfInstMethod)
        {
            // Looks up the entries for one context key and formats them through the overload
            // below.
            var entries = entriesByInstance[instance].Entries;
            FormatContextNames(metricTypeName, hostname, entries, wmiQueryMethod, perfValMethod, perfInstMethod);
        }

        // Internal method for testing context name formatting.
        internal static void FormatContextNames(
                                    string metricTypeName,
                                    string hostname,
                                    List<Entry> entries,
                                    WmiQueryOperation wmiQueryMethod,
                                    PerfCounterValOp perfValMethod,
                                    PerfCounterInstOp perfInstMethod)
        {
            // Renames each context in place: Process contexts through FormatProcessContextName,
            // using their ID Process attribute, and .NET CLR Memory contexts through their app
            // pool. Other categories are unchanged, and an exception for one context is traced and
            // leaves that name as it was.
            foreach (Entry entry in entries)
            {
                foreach (var ctx in entry.Contexts)
                {
                    // Captured only as the start time for the trace written if this context fails.
                    var wpName = DateTime.Now;
                    try
                    {
                        if (metricTypeName == Process)
                        {
                            // The pid may be null when the context lacks an ID Process attribute;
                            // FormatProcessContextName then reads it from the counter.
                            var pid = GetAttributeValueFromContext(ctx, IDProcess);
                            ctx.Name = FormatProcessContextName(hostname, ctx.Name, pid, wmiQueryMethod, perfValMethod, perfInstMethod);
                        }
                        else if (metricTypeName == DotNetClrMemory)
                        {
                            ctx.Name = FormatDotNetClrMemoryContextName(hostname, ctx, perfInstMethod);
                        }
                    }
                    catch (Exception e)
                    {
                        TraceWdp("FormatContextNames", wpName, TimeSpan.Zero, ExceptionPrefix + e.Message);
                    }
                }
            }
        }


        /* HS supports autolinking of processes if they conform to the following patterns:
         * Foo or Foo_{PID}
         * EpicSvcMaster_{servicename}_{PID} or EpicSvcHost_{servicename}_{PID}
         * w3wp_{apppool} where apppool == AppPoolName_{PID} always
         * We check for all of these cases and format accordingly.
         */
        private static string FormatProcessContextName(
                                    string hostname,
                                    string contextName,
                                    string pid,
                                    WmiQueryOperation wmiQueryMethod,
                                    PerfCounterValOp perfValMethod,
                                    PerfCounterInstOp perfInstMethod)
        {
            // Names already ending in an underscore and digits are kept unless they begin with the
            // w3wp or service host prefixes. For example, java_1234 stays java_1234, while java
            // becomes java_1234 once the pid is known.
            var containsPid = DoesProcessNameIncludePid(contextName);

            // Only format the name if pid is not already added to the name
            // Check if name starts with logged service names
            if (!containsPid || contextName.StartsWith(W3WP) || contextName.StartsWith(EpicSvcMaster) || contextName.StartsWith(EpicSvcHost))
            {
                // Get the pid if not passed to method
                if (string.IsNullOrEmpty(pid))
                {
                    // A pid from the context's attribute is preferred; otherwise it is taken from
                    // the name's suffix or read from the ID Process counter.
                    pid = GetPidForProcess(hostname, contextName, perfValMethod);
                }

                // If W3WP, need to get appPool name and append with pid for autolink in HS
                if (contextName.StartsWith(W3WP))
                {
                    // A w3wp process becomes w3wp_ followed by its app pool name. If no pool
                    // matches the pid, the name falls through unchanged.
                    if (GetAppPoolNameFromPid(hostname, pid, perfInstMethod, out var appPoolName))
                    {
                        return $"{W3WP}{Underscore}{appPoolName}";
                    }
                }
                else
                {
                    // On this machine, service host processes are renamed to the matching prefix,
                    // an underscore and the service name found through WMI. For example, a service
                    // named Foo gives the EpicSvcMaster constant followed by _Foo. On remote hosts
                    // they are treated like any other process.
                    if (IsLocalHost(hostname) && (contextName.StartsWith(EpicSvcMaster) || contextName.StartsWith(EpicSvcHost)))
                    {
                        if (GetServiceNameFromPid(hostname, contextName, pid, wmiQueryMethod, perfValMethod, out var serviceName))
                        {
                            var svcName = contextName.StartsWith(EpicSvcMaster) ? EpicSvcMaster : EpicSvcHost;
                            return $"{svcName}{Underscore}{serviceName}";
                        }

                        // When the pid does not parse, the local service host name is returned as
                        // it is.
                        return contextName;
                    }

                    if (!containsPid)
                    {
                        // Any #n suffix that perfmon adds for duplicate names is cut before the
                        // pid is appended. For example, java#1 with pid 1234 becomes java_1234.
                        string trimmedContextName = contextName.Contains(PoundSign) ? contextName.Substring(0, contextName.IndexOf(PoundSign)) : contextName;
                        return $"{trimmedContextName}{Underscore}{pid}";
                    }
                }
            }

            return contextName;
        }

        /// <summary>
        /// Returns the value of the last attribute whose name matches ignoring case, or null when
        /// none matches.
        /// </summary>
        private static string GetAttributeValueFromContext(Context context, string attrName)
        {
            string value = null;
            foreach (var a in context.Attributes)
            {
                if (a.Name.Equals(attrName, StringComparison.OrdinalIgnoreCase))
                {
                    value = a.Value;
                }
            }
            return value;
        }

        /// <summary>
        /// .NET CLR Memory contexts for w3wp or aspnet_state processes are renamed to their base
        /// name, an underscore and the app pool found from the context's ProcessID attribute. For
        /// example, w3wp#2 with pool DefaultAppPool becomes w3wp_DefaultAppPool. Other contexts, or
        /// those with no pool match, keep their name.
        /// </summary>
        private static string FormatDotNetClrMemoryContextName(string hostname, Context context, PerfCounterInstOp perfInstMethod)
        {
            const char underscore = '_';
            const char poundSign = '#';
            const string iisAspnetState = "aspnet_state";

            // If context corresponds to an IIS AppPool or IIS Aspnet_state, we need to put the AppPoolName instead of the PID
            if (context.Name.StartsWith(W3WP) || context.Name.StartsWith(iisAspnetState)) // Takes both IIS AppPool and IIS Aspnet_State
            {
                var resultstr = context.Name.Split(poundSign)[0];

                // ProcessID MUST be parsed from context here or else Process.GetProcessById(pid) will not be correct
                var myPID = context.Attributes.FirstOrDefault(a => a.Name == ProcessID);
                // The ProcessID attribute is matched by exact name. Without it the context keeps
                // its original name.
                if (myPID != null && GetAppPoolNameFromPid(hostname, myPID.Value, perfInstMethod, out var appPoolName))
                {
                    return $"{resultstr}{underscore}{appPoolName}";
                }
            }
            return context.Name;
        }

        /// <summary>
        /// Resolves a numeric pid to an app pool name through the W3SVC_W3WP instance names, which
        /// start with the pid and an underscore. It returns false for a non-numeric pid or when no
        /// instance starts with that pid.
        /// </summary>
        private static bool GetAppPoolNameFromPid(string hostname, string pid, PerfCounterInstOp perfInstMethod, out string appPoolName)
        {
            int temp;
            if (int.TryParse(pid, out temp))
            {
                var instances = perfInstMethod(W3SvcW3WP, hostname);
                foreach (var wpInst in instances)
                {
                    // The text before the first underscore is compared with the pid, and the text
                    // after the last underscore becomes the pool name. For example,
                    // 4120_DefaultAppPool gives DefaultAppPool for pid 4120.
                    if (wpInst.Substring(0, wpInst.IndexOf(Underscore)) == pid)
                    {
                        appPoolName = wpInst.Substring(wpInst.LastIndexOf(Underscore) + 1);
                        var tempName = appPoolName;
                        // When another instance ends with the same pool name, the pid is appended
                        // to keep the names apart. For example, with 5000_DefaultAppPool also
                        // present, pid 4120 yields DefaultAppPool_4120.
                        if (instances.Any(inst => inst != wpInst && inst.EndsWith(tempName)))
                        {
                            appPoolName = appPoolName + Underscore + pid;  // if multiple instances of same app pool running on a server
                        }
                        return true;
                    }
                }
            }

            appPoolName = null;
            return false;
        }

        /// <summary>
        /// Takes the digits after the last underscore when the name already carries a pid.
        /// Otherwise it reads the ID Process counter for the instance and truncates the reading to
        /// an int.
        /// </summary>
        private static string GetPidForProcess(string hostname, string instanceName, PerfCounterValOp perfValMethod)
        {
            string pid;
            if (DoesProcessNameIncludePid(instanceName)) // If instance name has pid appended remove the suffix and append pid after
            {
                pid = instanceName.Substring(instanceName.LastIndexOf(Underscore) + 1);
            }
            else
            {
                pid = ((int)perfValMethod(Process, IDProcess, instanceName, hostname)).ToStringEx(ValueLocation.Datapoint);
            }
            return pid;
        }

        /// <summary>
        /// Matches at least one character, an underscore and trailing digits. For example,
        /// java_1234 matches, while java, _1234 and java_12a do not.
        /// </summary>
        private static bool DoesProcessNameIncludePid(string name)
        {
            var temp = new Regex($".+{Underscore}\\d+$");
            return temp.IsMatch(name);
        }

        /// <summary>
        /// A host counts as local when it equals, ignoring case, the machine name, the resolved
        /// fully qualified name, or LOCALHOST.
        /// </summary>
        private static bool IsLocalHost(string hostname)
        {
            return hostname.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase) || hostname.Equals(_fqdnName, StringComparison.OrdinalIgnoreCase) || hostname.Equals(LocalHost, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Looks up, through WMI, the service whose process id matches the pid. For the EpicSvcHost
        /// prefix it first swaps in the Creating Process ID counter value, which is the process
        /// that launched it. A non-numeric pid returns false, and a throw from the WMI call
        /// propagates to the caller.
        /// </summary>
        private static bool GetServiceNameFromPid(string hostname, string contextName, string pid, WmiQueryOperation wmiQueryMethod, PerfCounterValOp perfValMethod, out string serviceName)
        {
            int tempPid;
            if (int.TryParse(pid, out tempPid))
            {
                if (contextName.StartsWith(EpicSvcHost))
                {
                    tempPid = (int)perfValMethod(Process, CreatingProcessID, contextName, hostname);
                }

                var serviceQuery = GetWmiServiceNameQuery(tempPid.ToStringEx(ValueLocation.Datapoint));

                serviceName = wmiQueryMethod(serviceQuery);
                return true;
            }

            serviceName = null;
            return false;
        }

        /// <summary>
        /// Builds a Win32_Service query such as SELECT Name FROM Win32_Service WHERE
        /// ProcessId='1234', quoting the pid as text.
        /// </summary>
        public static string GetWmiServiceNameQuery(string pid) => WmiQueryServiceNameBase + "='" + pid + '\'';

        /// <summary>
        /// True while any host thread or any metric-type thread reports itself as running; host
        /// threads are checked first.
        /// </summary>
        public static bool IsRunning()
        {
            if (s_hostThreadList.Any(th => th.IsRunning()))
            {
                return true;
            }

            return s_mtThreadList.Any(th => th.IsRunning());
        }

        /// <summary>
        /// The shorter overloads fill the missing fields with 0 or null, which the full overload
        /// prints as empty columns.
        /// </summary>
        public static void TraceWdp(string eventName, int closureNumber, DateTime startTime, TimeSpan elapsedTime)
        {
            TraceWdp(eventName, closureNumber, startTime, elapsedTime, null, null, null, null, null);
        }
        public static void TraceWdp(string eventName, DateTime startTime, TimeSpan elapsedTime)
        {
            TraceWdp(eventName, 0, startTime, elapsedTime, null, null, null, null, null);
        }
        public static void TraceWdp(string eventName, DateTime startTime, TimeSpan elapsedTime, string error)
        {
            TraceWdp(eventName, 0, startTime, elapsedTime, null, null, null, null, error);
        }
        public static void TraceWdp(string eventName, int closureNumber, DateTime startTime, TimeSpan elapsedTime, string hostname, string metricName, 
                                    string attributeName, string instanceName, string error)
        {
            // Without trace listeners, the method returns before querying the thread pool or
            // building the line.
            if (Trace.Listeners.Count <= 0)
            {
                return;
            }

            var now = DateTime.Now;
            var maxWorkerThreadCount = 0;
            var availWorkerThreadCount = 0;
            ThreadPool.GetMaxThreads(out maxWorkerThreadCount, out var completionPortThreads);
            ThreadPool.GetAvailableThreads(out availWorkerThreadCount, out completionPortThreads);

            var sb = new System.Text.StringBuilder();
            // Writes one tab-separated line: ticks, time, event, closure number, available over
            // maximum worker threads, start time, elapsed time, host, metric, attribute, instance
            // and error. A zero closure number, zero elapsed time and null fields print as empty
            // columns.
            sb.Append("\t" + now.Ticks);
            sb.Append("\t" + now.ToLongTimeString());
            sb.Append("\t" + eventName);
            sb.Append("\t" + (closureNumber == 0 ? "" : closureNumber.ToString()));
            sb.Append("\t" + availWorkerThreadCount + "/" + maxWorkerThreadCount);
            sb.Append("\t" + startTime.ToLongTimeString());
            sb.Append("\t" + (elapsedTime.Equals(TimeSpan.Zero) ? "" : elapsedTime.ToString()));
            sb.Append("\t" + (hostname == null ? "" : hostname));
            sb.Append("\t" + (metricName == null ? "" : metricName));
            sb.Append("\t" + (attributeName == null ? "" : attributeName));
            sb.Append("\t" + (instanceName == null ? "" : instanceName));
            sb.Append("\t" + (error == null ? "" : error.Replace("\n", " ")));

            // Lines with an error go out as trace errors, and the newlines in the error are
            // replaced so the record stays on one line.
            if (string.IsNullOrEmpty(error))
            {
                Trace.TraceInformation(sb.ToString());
            }
            else
            {
                Trace.TraceError(sb.ToString());
            }
        }
        /// <summary>
        /// These delegates let the process lookup, the instance list, counter reads and the WMI
        /// query be swapped for substitutes in the internal methods that take them.
        /// </summary>
        public delegate Process GetProcessByIdOp(int processId);
        public delegate string[] PerfCounterInstOp(string categoryName, string hostname);
        public delegate float PerfCounterValOp(string categoryName, string counterName, string instanceName, string hostname);
        public delegate string WmiQueryOperation(string query);
    }
}
