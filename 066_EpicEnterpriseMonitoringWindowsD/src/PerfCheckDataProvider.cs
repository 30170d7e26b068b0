/*
 * Runs CPU benchmarks made of repeated sieve-of-Eratosthenes passes over numbers below 10001, and
 * writes their timings to every data filer connection. Initialize reads Config\PerfCheck.config
 * and drops invalid or duplicate benchmarks with a warning each. It fills a shared BenchmarkQueue
 * and stores the connection manager, both of which CollectAndSendPerfCheckData needs. Each collect
 * call runs the benchmarks that are due, reschedules them and returns the milliseconds until the
 * next one is due.
 */
namespace Epic.EnterpriseMonitoring.WindowsDataProvider.Monitoring
{
    using System;
    using System.Diagnostics;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Serialization;
    using Epic.EnterpriseMonitoring.WindowsDataProvider.Configuration;
    using Epic.EnterpriseMonitoring.ApplicationData;

    /// <summary>
    /// Monitors the responsiveness of the overall host by performing specific benchmark calcultations, a user defined number of times over a 
    /// user defined elapsed time duration. The calculations are reduced to either the work units or elapsed time needed to satisfy the benchmark. 
    /// These values are sent to system pulse as data metrics.
    /// </summary>
    public static class PerfCheckDataProvider
    {
        /// <summary>
        /// Filled only by a successful Initialize that gets past the On check; collecting depends
        /// on it.
        /// </summary>
        private static BenchmarkQueue s_theBenchMarkQueue;
        private static DataFilerConnectionManager s_dataFilerManager;
        /// <summary>
        /// Host name under which every entry list is written.
        /// </summary>
        private static string s_hostname = Environment.MachineName;
        /// <summary>
        /// Array length for Sieve, which marks primes at indices 2 through 10000.
        /// </summary>
        private const int SieveSize = 10001;
        /// <summary>
        /// Counts CollectAndSendPerfCheckData calls in progress for IsRunning.
        /// </summary>
        private static readonly MetricCollectionThreadCounter s_threadCounter = new MetricCollectionThreadCounter();

        // methods in this class are called directly, not required for a running thread count.
        public static bool IsRunning()
        {
            return s_threadCounter.IsRunning();
        }

        /// <summary>
        /// Returns false with interval -1 when the file is missing, when no benchmark is valid or
        /// when an exception occurs. Returns true with interval -1 when the file turns the monitor
        /// off, and true with interval 1 otherwise. warnings must not be null; each rejected
        /// benchmark adds exactly one message.
        /// </summary>
        public static bool Initialize(DataFilerConnectionManager inputDataFilerManager, in string applicationPath, List<string> warnings, out int interval)
        {
            DateTime startTime = DateTime.Now;
            Stopwatch sw = new Stopwatch();
            sw.Start();
            TraceWDP("WDP PerfCheck Monitor Initialize Begin", startTime, TimeSpan.Zero, null);

            // Stored before the config is read, so it is replaced even when initialization fails.
            s_dataFilerManager = inputDataFilerManager;
            try
            {
                //PerfCheck Configuration File
                XmlSerializer serializer = new XmlSerializer(typeof(PerfCheckConfiguration));

                string xmlFile;
                // With no application path, the relative path resolves against the process's
                // current directory.
                if (string.IsNullOrEmpty(applicationPath))
                {
                    xmlFile = Path.GetFullPath(@"Config\PerfCheck.config");
                }
                else
                {
                    xmlFile = Path.Combine(applicationPath, @"Config\PerfCheck.config");
                }


                if (!(File.Exists(xmlFile)))
                {
                    TraceWDP("WDP PerfCheck Monitor Initialize End", startTime, sw.Elapsed, "Missing Config File.");
                    interval = -1;
                    return false;
                }
                // FileShare.ReadWrite lets the file be read while another process has it open for
                // writing.
                Stream reader = new FileStream(xmlFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                PerfCheckConfiguration pcc = (PerfCheckConfiguration)serializer.Deserialize(reader);
                reader.Close();

                // Incremented only for accepted benchmarks, so their ParsePosition values run 0,
                // 1, 2… in file order.
                int tieBreaker = 0;
                if (!pcc.On)
                {
                    TraceWDP("WDP PerfCheck Monitor Initialize End", startTime, sw.Elapsed, "Monitor not enabled.");
                    interval = -1;
                    return true;
                }
                // A new queue on each call, so re-initializing drops the earlier benchmarks.
                s_theBenchMarkQueue = new BenchmarkQueue();
                List<string> namesUsed = new List<string>();
                foreach (Benchmark bm in pcc.BenchMarkList)
                {
                    if (string.IsNullOrEmpty(bm.Name))
                    {
                        warnings.Add("Error: Benchmark Name required");
                        continue;
                    }

                    if (string.IsNullOrEmpty(bm.Algorithm))
                    {
                        warnings.Add("Error in " + bm.Name + ": Algorithm required");
                        continue;
                    }
                    // Algorithm names are matched case-insensitively. Rules apply in the order
                    // name, algorithm, range, duplicate, interval, and an entry stops at the first
                    // rule it breaks. Only the range field that belongs to its algorithm is
                    // checked.
                    switch (bm.Algorithm.ToLower())
                    {
                        case "primeswork":
                            if (bm.WorkUnits < 1 || bm.WorkUnits > 10000)
                            {
                                warnings.Add("Error in " + bm.Name + " WorkUnits out of range: " + bm.WorkUnits.ToString());
                                continue;
                            }
                            break;
                        case "primestime":
                            if (bm.ElapsedTime < 1 || bm.ElapsedTime > 10000)
                            {
                                warnings.Add("Error in " + bm.Name + " Elapsed time out of range: " + bm.ElapsedTime.ToString());
                                continue;
                            }
                            break;
                        default:
                            warnings.Add("Error in " + bm.Name + " Unsupported Algorithm: " + bm.Algorithm);
                            continue;
                    }
                    // Compared only against accepted names and case-sensitively. An earlier entry
                    // rejected for another reason does not block a later one with the same name.
                    if (namesUsed.Contains(bm.Name))
                    {
                        warnings.Add("Error in " + bm.Name + " Duplicate Benchmark Name ignored.");
                        continue;
                    }
                    // Allowed range is 5 to 1440 inclusive.
                    if (bm.Interval < 5 || bm.Interval > 1440)
                    {
                        warnings.Add("Error in " + bm.Name + " Interval out of range: " + bm.Interval.ToString());
                        continue;
                    }
                    //they are all previously checked and good.
                    namesUsed.Add(bm.Name);
                    bm.ParsePosition = tieBreaker++;
                    s_theBenchMarkQueue.Add(bm, 0);
                }
                if (s_theBenchMarkQueue.Count == 0)
                {
                    TraceWDP("WDP PerfCheck Monitor Initialize End", startTime, sw.Elapsed, "No Valid Benchmark Specifications.");
                    interval = -1;
                    return false;
                }
                // Reached only with at least one accepted benchmark.
                interval = 1;
            }
            catch (Exception ex)
            {
                warnings.Add(ex.Message);
                TraceWDP("WDP PerfCheck Monitor Initialize End", startTime, sw.Elapsed, ex.ToString());
                interval = -1;
                return false;
            }

            sw.Stop();
            TraceWDP("WDP PerfCheck Monitor Initialize End", startTime, sw.Elapsed, null);
            return true;
        }

        /// <summary>
        /// The loop body runs before the due-time check, so at least one benchmark runs per call
        /// even if none is due yet. Benchmarks due at the same time run back to back in one call.
        /// The returned wait is positive because the loop exits only when the next due time is
        /// after now.
        /// </summary>
        public static double CollectAndSendPerfCheckData()
        {
            try
            {
                s_threadCounter.Increment();
                DateTime startTime = DateTime.Now;
                TraceWDP("WDP PerfCheck Monitor CollectandSend Begin", startTime, TimeSpan.Zero, null);

                Stopwatch sw = new Stopwatch();
                sw.Start();
                DateTime nextRun;
                DateTime now;
                TimeSpan wait;

                do
                {
                    Benchmark bm = s_theBenchMarkQueue.NextBenchmark;
                    // Initialize accepts only these two algorithm names.
                    switch (bm.Algorithm.ToLower())
                    {
                        case "primeswork":
                            long elapsedTimeW = PrimesWork(bm);
                            // primeswork reports the configured pass count with its measured time;
                            // primestime below reports the passes it completed with its measured
                            // time.
                            DataSend(bm.Name, bm.Algorithm, bm.WorkUnits, elapsedTimeW);
                            break;
                        case "primestime":
                            long actualTime;
                            long workUnitsT = PrimesTime(bm, out actualTime);
                            DataSend(bm.Name, bm.Algorithm, workUnitsT, actualTime);
                            break;
                    }
                    s_theBenchMarkQueue.Reschedule();
                    now = DateTime.Now;
                    nextRun = s_theBenchMarkQueue.NextBenchmarkTime;
                }
                while (nextRun <= now);
                // Computed from the same now the loop condition used.
                wait = nextRun - now;
                double result = wait.TotalMilliseconds;

                sw.Stop();
                TraceWDP("WDP PerfCheck Monitor CollectandSend End " + result.ToString(), startTime, sw.Elapsed, null);
                return result;
            }
            finally
            {
                s_threadCounter.Decrement();
            }
        }

        /// <summary>
        /// Sets indices 2 through limit-1 to true, then for each k still marked prime clears j*k
        /// for j from 2 while j &lt; limit/k. The floating division keeps j*k below limit. Example:
        /// with limit 10 and k=3, j runs 2 and 3 (3 &lt; 3.33), clearing 6 and 9. Indices 0 and 1
        /// are never written, and the array must hold at least limit elements.
        /// </summary>
        private static void Sieve(bool[] isPrime, int limit)
        {
            int k = 2;
            while (k < limit)
            {
                isPrime[k] = true;
                k++;
            }

            k = 2;
            while (k < limit)
            {
                if (isPrime[k])
                {
                    for (int j = 2; j < Convert.ToDouble(limit) / k; j++)
                    {
                        isPrime[j * k] = false;
                    }
                }
                k++;
            }
        }

        /// <summary>
        /// One untimed warm-up pass runs first. Timed passes then repeat until at least ElapsedTime
        /// ms have passed, so the last pass can overrun. Example: with ElapsedTime 100 and 30 ms
        /// per pass, 4 passes complete and actualTime is about 120.
        /// </summary>
        private static long PrimesTime(Benchmark benchmark, out long actualTime)
        {
            bool[] isPrime = new bool[SieveSize];
            Stopwatch sw1 = new Stopwatch();

            long total = 0;
            Sieve(isPrime, SieveSize);
            sw1.Start();
            while (sw1.ElapsedMilliseconds < benchmark.ElapsedTime)
            {
                Sieve(isPrime, SieveSize);
                total++;
            }
            sw1.Stop();
            actualTime = sw1.ElapsedMilliseconds;
            return total;
        }

        /// <summary>
        /// After an untimed warm-up pass, times exactly WorkUnits passes and returns whole
        /// milliseconds, which can be 0 for small counts.
        /// </summary>
        private static long PrimesWork(Benchmark benchmark)
        {
            bool[] isPrime = new bool[SieveSize];
            Stopwatch sw2 = new Stopwatch();
            Sieve(isPrime, SieveSize);
            sw2.Start();
            for (int i = 1; i <= benchmark.WorkUnits; i++)
            {
                Sieve(isPrime, SieveSize);
            }
            sw2.Stop();
            return sw2.ElapsedMilliseconds;
        }

        /// <summary>
        /// Sends two attributes under the log name "name^algorithm" to each connection. A failure
        /// on one connection is logged and traced, and sending continues with the rest.
        /// </summary>
        private static void DataSend(string name, string algorithm, long workUnits, long elapsedTime)
        {
            TraceWDP("PerfCheck DataSend Begin", DateTime.Now, TimeSpan.Zero, null);

            EntryList el = new EntryList();
            string logName = name + "^" + algorithm;
            el.AddAttribute("PerfCheck", logName, "TimeTaken", elapsedTime.ToString());
            el.AddAttribute("PerfCheck", logName, "WorkUnitsCompleted", workUnits.ToString());
            foreach (KeyValuePair<string, IDataFilerAmbassador> kvp in s_dataFilerManager.Connections)
            {
                string key = kvp.Key;
                IDataFilerAmbassador conn = kvp.Value;

                try
                {
                    int err = conn.WriteEntryList(s_hostname, el);
                    if (err != 0)
                    {
                        // Type 1 writes a warning; a nonzero return code is treated as failure.
                        LogError("Sending PerfCheck Data to System Pulse failed with error code " + err.ToString(), 1);
                        TraceWDP("Sending PerfCheck Data to System Pulse failed with error code " + key + err.ToString(), DateTime.Now, TimeSpan.Zero, s_hostname);
                    }
                }
                catch (Exception ex)
                {
                    LogError("Exception when sending PerfCheck Data to SP" + ex.ToString(), 0);
                    TraceWDP("Exception when sending PerfCheck Data to SP" + key, DateTime.Now, TimeSpan.Zero, ex.ToString());
                }
            }

            TraceWDP("PerfCheck DataSend End", DateTime.Now, TimeSpan.Zero, null);
        }

        /// <summary>
        /// Type 0 writes an Error entry and any other value writes a Warning, using "Application"
        /// as both log and source.
        /// </summary>
        private static void LogError(string message, int type)
        {
            using (EventLog eventLog = new EventLog("Application"))
            {
                eventLog.Source = "Application";
                EventLogEntryType evtType = (type == 0) ? EventLogEntryType.Error : EventLogEntryType.Warning;
                eventLog.WriteEntry(message, evtType);
            }
        }

        /// <summary>
        /// Uses closure number 0 and no host, metric or attribute.
        /// </summary>
        private static void TraceWDP(string eventName, DateTime startTime, TimeSpan elapsedTime, string errorMessage)
        {
            PerformanceCounterDataProvider.TraceWdp(eventName, 0, startTime, elapsedTime, null, null, null, null, errorMessage);
        }
    }
}
