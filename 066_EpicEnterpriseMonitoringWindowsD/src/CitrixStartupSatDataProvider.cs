using System;
using System.Collections.Generic;
using Epic.EnterpriseMonitoring.ApplicationData;
using System.Management;
using System.Diagnostics;
using System.Threading;
using System.Text;

namespace Epic.EnterpriseMonitoring.WindowsDataProvider.Monitoring
{
    /// <summary>
    /// Class responsible for collecting Citrix startup satisfier metrics
    /// </summary>
    public static class CitrixStartupSatDataProvider
    {
        static readonly string s_hostname = Environment.MachineName;
        static readonly MetricCollectionThreadCounter s_threadCounter  = new MetricCollectionThreadCounter();
        static DateTime s_CitrixStartupSatCollectionTimestamp = DateTime.MinValue;
        static DataFilerConnectionManager s_dataFilerManager;

        /// <summary>
        /// Reads Config\CitrixStartup.config under the application path (the process's folder
        /// where none is given, handed back through the ref) and takes the data filer connections.
        /// False where the configuration cannot be read; collectionStarted tells whether it turns
        /// collection on.
        /// </summary>
        public static bool Initialize(DataFilerConnectionManager dataFilerManager, ref string applicationPath, List<string> warnings, out bool collectionStarted)
        {
            collectionStarted = false;
            if (string.IsNullOrEmpty(applicationPath))
            {
                applicationPath = AppDomain.CurrentDomain.BaseDirectory;
            }
            try
            {
                var file = System.IO.Path.Combine(applicationPath, "Config", "CitrixStartup.config");
                var configuration = Configuration.ConfigurationUpdater.ReadConfiguration<Configuration.CitrixStartupConfiguration>(file);
                if (configuration == null)
                {
                    warnings.Add("Citrix startup configuration file not found: " + file);
                    return false;
                }
                s_dataFilerManager = dataFilerManager;
                collectionStarted = configuration.On;
                return true;
            }
            catch (Exception ex)
            {
                warnings.Add("Citrix startup configuration could not be read: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Startup satisfier provider main method
        /// Collects and sends metrics.
        /// </summary>
        public static void CollectAndSendCitrixStartupData()
        {
            Stopwatch stopwatch = new Stopwatch();

            DateTime startTime = DateTime.Now;
            stopwatch.Start();
            TraceWDP("Start collection of Citrix startup metrics", startTime, TimeSpan.Zero, s_hostname);

            List<CitrixStartupSatMetric> startupMetrics = CollectCitrixStartupSatMetrics();
            // The watermark is set only after collection finishes, so the next run keeps connects
            // stamped at or after this run's start, in local time converted to UTC.
            s_CitrixStartupSatCollectionTimestamp = startTime.ToUniversalTime();

            stopwatch.Stop();
            TraceWDP("End collection of Citrix startup metrics", startTime, stopwatch.Elapsed, s_hostname);

            startTime = DateTime.Now;
            stopwatch.Restart();
            TraceWDP("Start sending Citrix startup metrics to database", startTime, TimeSpan.Zero, s_hostname);

            SendStartupData(startupMetrics);

            stopwatch.Stop();
            TraceWDP("End sending Citrix startup metrics to database", startTime, stopwatch.Elapsed, s_hostname);
        }

        /// <summary>
        /// Check for a running metric collection thread (race condition where existing thread could still be sending metrics after the last interval). 
        /// </summary>
        /// <returns> boolean for whether or not the thread is running. </returns>
        public static bool IsRunning()
        {
            return s_threadCounter.IsRunning();
        }

        /// <summary>
        /// Collects Citrix startup metrics from the three WMI classes under the "root\citrix\euem" namespace.
        /// </summary>
        /// <returns> List of CitrixStartupSatMetric objects containing the collected metrics.</returns>
        private static List<CitrixStartupSatMetric> CollectCitrixStartupSatMetrics()
        {
            // A relative path with no server name, so the query runs against the local machine's
            // WMI service.
            const string namespacePath = "\\root\\citrix\\euem";
            const string clientStartupClassName = "Citrix_Euem_ClientStartup";
            const string clientConnectClassName = "Citrix_Euem_ClientConnect";
            const string serverStartupClassName = "Citrix_Euem_ServerStartup";

            List<CitrixStartupSatMetric> returnMeasurements = new List<CitrixStartupSatMetric>();
            Dictionary<string, CitrixStartupSatMetric> sessionIdToConnectMeasurements = new Dictionary<string, CitrixStartupSatMetric>();

            //connect to Citrix euem namespace 
            ManagementScope scope = new ManagementScope(namespacePath);

            //Citrix_Euem_ClientStartup query and search against string path
            SelectQuery clientStartupQuery = new SelectQuery(clientStartupClassName);
            // Searchers are created up front but do not query WMI until Get() is enumerated inside
            // the try blocks.
            ManagementObjectSearcher clientStartupSearcher = new ManagementObjectSearcher(scope, clientStartupQuery);

            //Citrix_Euem_ServerStartup query and search against string path
            SelectQuery serverStartupQuery = new SelectQuery(serverStartupClassName);
            ManagementObjectSearcher serverStartupSearcher = new ManagementObjectSearcher(scope, serverStartupQuery);

            //Citrix_Euem_ClientConnect query and search against string path
            SelectQuery clientConnectQuery = new SelectQuery(clientConnectClassName);
            ManagementObjectSearcher clientConnectSearcher = new ManagementObjectSearcher(scope, clientConnectQuery);

            // ClientConnect is read first because its sessions define which records are kept; the
            // other two classes only enrich sessions found here.
            try
            {
                //Perform Collection of ClientConnect Metrics
                foreach (ManagementObject obj in clientConnectSearcher.Get())
                {
                    PropertyDataCollection properties = obj.Properties;
                    CitrixStartupSatMetric clientConnectMeasurement = new CitrixStartupSatMetric();
                    // Value.ToString() throws if a property is null, which sends the whole pass to
                    // the catch below and discards every connect read so far.
                    clientConnectMeasurement.SessionID = properties["SessionID"].Value.ToString();
                    clientConnectMeasurement.ClientMachineIP = properties["ClientMachineIP"].Value.ToString();
                    clientConnectMeasurement.ClientMachineName = properties["ClientMachineName"].Value.ToString();
                    clientConnectMeasurement.UserName = properties["UserName"].Value.ToString();
                    clientConnectMeasurement.StartTime = ConvertStringToDateTime(properties["Timestamp"].Value.ToString());

                    //Filter out records older than the last collection
                    DateTime epoch = clientConnectMeasurement.StartTime;
                    // Inclusive comparison: a connect stamped exactly at the previous collection
                    // start is still kept, so it can be sent in two runs.
                    if (epoch.CompareTo(s_CitrixStartupSatCollectionTimestamp) >= 0)
                    {
                        // A repeated SessionID replaces the earlier record, so the latest connect
                        // read for that session is kept.
                        sessionIdToConnectMeasurements[clientConnectMeasurement.SessionID] = clientConnectMeasurement;
                    }
                }
            }
            catch(Exception e)
            {
                //If exception occurs it is most likely namespace error or query error. Collect diagnostic and return empty list;
                if (e.ToString().Contains("Invalid namespace"))
                {
                    // A missing namespace is treated as "Citrix not installed" and only traced,
                    // not written to the event log.
                    TraceWDP("Citrix not found", DateTime.Now, TimeSpan.Zero, s_hostname, "");
                }
                else
                {
                    LogError("Failed to obtain connection details from the Citrix_Euem_ClientConnect classes." + e.ToString(), 0);
                    TraceWDP("Failed to obtain connection details from the Citrix_Euem_ClientConnect classes.", DateTime.Now, TimeSpan.Zero, s_hostname, e.ToString());
                }
                // Any failure here returns an empty list, so nothing is sent this cycle while the
                // watermark still advances.
                return returnMeasurements;
            }

            //If metrics were found perform collection on remaining two classes and append values to existing metric if sessionIDs match.
            if (sessionIdToConnectMeasurements.Values.Count > 0)
            {

                //Get Citrix_Euem_ClientStartup metrics
                ManagementObjectCollection clientStartupCollection;
                try
                {
                    clientStartupCollection = clientStartupSearcher.Get();
                }
                catch (Exception e)
                {
                    LogError("Failed to obtain startup metrics from the Citrix_Euem_ClientStartup classes." + e.ToString(), 0);
                    TraceWDP("Failed to obtain startup metrics from the Citrix_Euem_ClientStartup classes.", DateTime.Now, TimeSpan.Zero, s_hostname, e.ToString());
                    // Returns the still-empty list, so connect records already gathered are
                    // dropped for this run rather than sent without startup timings.
                    return returnMeasurements;
                }
                
                try
                {
                    foreach(ManagementObject obj in clientStartupCollection)
                    {
                        PropertyDataCollection properties = obj.Properties;
                        string sessionID = properties["SessionID"].Value.ToString();

                        //Collection of client startup metrics when matching session found
                        if (sessionIdToConnectMeasurements.ContainsKey(sessionID))
                        {
                            CitrixStartupSatMetric metric = sessionIdToConnectMeasurements[sessionID];
                            // Enriches the same object stored in the dictionary, so the later copy
                            // into the return list carries these values.
                            metric.AECD = properties["AECD"].Value.ToString();
                            metric.IFDCD = properties["IFDCD"].Value.ToString();
                            metric.SCCD = properties["SCCD"].Value.ToString();
                            metric.SCD = properties["SCD"].Value.ToString();
                        }
                    }
                }
                catch (Exception e)
                {
                    LogError("Failed to read startup metrics from the Citrix_Euem_ClientStartup classes." + e.ToString(), 0);
                    TraceWDP("Failed to read startup metrics from the Citrix_Euem_ClientStartup classes.", DateTime.Now, TimeSpan.Zero, s_hostname, e.ToString());
                    return returnMeasurements;
                }


                //Get Citrix_Euem_ServerStartup metrics
                ManagementObjectCollection serverStartupCollection;
                try
                {
                    serverStartupCollection = serverStartupSearcher.Get();
                }
                catch (Exception e)
                {
                    LogError(e.ToString(), 0);
                    TraceWDP("Failed to obtain startup metrics from the Citrix_Euem_ServerStartup classes.", DateTime.Now, TimeSpan.Zero, s_hostname, e.ToString());
                    // As above, a ServerStartup failure drops all sessions for this run, including
                    // those already enriched.
                    return returnMeasurements;
                }
                
                try
                {
                    foreach(ManagementObject obj in serverStartupCollection)
                    {
                        PropertyDataCollection properties = obj.Properties;
                        string sessionID = properties["SessionID"].Value.ToString();

                        //Collection of server startups metrics when matching session found
                        if (sessionIdToConnectMeasurements.ContainsKey(sessionID))
                        {
                            // Sessions with no matching ServerStartup row keep SSSD null and are still
                            // sent.
                            sessionIdToConnectMeasurements[sessionID].SSSD = properties["SSSD"].Value.ToString();
                        }
                    }
                }
                catch (Exception e)
                {
                    LogError("Failed to read startup metrics from the Citrix_Euem_ServerStartup classes." + e.ToString(), 0);
                    TraceWDP("Failed to read startup metrics from the Citrix_Euem_ServerStartup classes.", DateTime.Now, TimeSpan.Zero, s_hostname, e.ToString());
                    return returnMeasurements;
                }
            }

            //Copy list of metrics collected into the List of metrics to return
            foreach(CitrixStartupSatMetric metric in sessionIdToConnectMeasurements.Values)
            {
                returnMeasurements.Add(metric);
            }

            return returnMeasurements;
        }

        /// <summary>
        /// Maps collected Citrix startup metrics to attributes of the "CitrixEUEMStartup" source, keyed by session id,
        /// and sends them to every data filer connection.
        /// 
        /// Attributes per session: AECD, IFDCD, SCCD, SCD, SSSD, ClientMachineName, Username, ClientMachineIP
        /// </summary>
        /// <param name="startupMetrics"></param>
        private static void SendStartupData(List<CitrixStartupSatMetric> startupMetrics)
        {
            const string sourceName = "CitrixEUEMStartup";

            // An empty list also results from any collection failure, so only a trace line
            // distinguishes "no data" from "error" here.
            if (startupMetrics.Count == 0)
            {
                TraceWDP("No Citrix startup metrics exist.", DateTime.Now, TimeSpan.Zero, s_hostname);
                return;
            }

            // One entry list per run, keyed by session id under a single source, is shared by
            // every connection.
            EntryList allMetrics = new EntryList();

            foreach (CitrixStartupSatMetric metric in startupMetrics)
            {
                allMetrics.AddAttribute(sourceName, metric.SessionID, "AECD", metric.AECD);
                allMetrics.AddAttribute(sourceName, metric.SessionID, "IFDCD", metric.IFDCD);
                allMetrics.AddAttribute(sourceName, metric.SessionID, "SCCD", metric.SCCD);
                allMetrics.AddAttribute(sourceName, metric.SessionID, "SCD", metric.SCD);
                allMetrics.AddAttribute(sourceName, metric.SessionID, "SSSD", metric.SSSD);
                allMetrics.AddAttribute(sourceName, metric.SessionID, "ClientMachineName", metric.ClientMachineName);
                allMetrics.AddAttribute(sourceName, metric.SessionID, "Username", metric.UserName);
                allMetrics.AddAttribute(sourceName, metric.SessionID, "ClientMachineIP", metric.ClientMachineIP);
            }

            try
            {
                // Before Initialize has set s_dataFilerManager, the resulting exception is caught
                // below and nothing is sent.
                foreach (var connection in s_dataFilerManager.Connections)
                {
                    var connectionToDataFiler = connection.Value;
                    var result = connectionToDataFiler.WriteEntryList(s_hostname, allMetrics);
                    // A nonzero result is only logged; remaining connections are still tried, but
                    // an exception stops the loop for all that follow.
                    if (result != 0)
                    {
                        LogError("Sending Citrix startup data to System Pulse failed with error code " + result.ToString(), 1);
                        TraceWDP("Sending Citrix startup data to System Pulse failed with error code " + result.ToString(), DateTime.Now, TimeSpan.Zero, s_hostname);
                    }
                }
            }
            catch (Exception e)
            {
                LogError("Exception while sending Citrix startup metrics to System Pulse." + e.ToString(), 0);
                TraceWDP("Exception while sending Citrix startup metrics to System Pulse.", DateTime.Now, TimeSpan.Zero, s_hostname, e.ToString());
            }
        }

        /// <summary>
        /// Helper method to format string timestamp into a DateTime object
        /// </summary>
        /// <param name="dateString"></param>
        /// <returns>date time of the parsed string</returns>
        private static DateTime ConvertStringToDateTime(string dateString)
        {
            // Expects a fixed layout: yyyyMMddHHmmss, one separator at index 14, then three
            // millisecond digits at 15-17. For example "20240102030405.123..." gives 2024-01-02
            // 03:04:05.123. Shorter input makes Substring throw, and non-digits parse as 0, which
            // makes the DateTime constructor throw for month or day.
            int.TryParse(dateString.Substring(0, 4), out int year);
            int.TryParse(dateString.Substring(4, 2), out int month);
            int.TryParse(dateString.Substring(6, 2), out int day);
            int.TryParse(dateString.Substring(8, 2), out int hour);
            int.TryParse(dateString.Substring(10, 2), out int minute);
            int.TryParse(dateString.Substring(12, 2), out int second);
            int.TryParse(dateString.Substring(15, 3), out int millisecond);

            // The result has Kind Unspecified and is compared directly with the UTC watermark
            // without conversion.
            return new DateTime(year, month, day, hour, minute, second, millisecond);
        }

        private static void TraceWDP(string eventName, DateTime startTime, TimeSpan elapsedTime, string _hostname=null, string errorMsg=null)
        {

            // Building the trace line is skipped when no listeners are attached.
            if (Trace.Listeners.Count <= 0)
            {
                return;
            }

            DateTime now = DateTime.Now;

            int workerMax;
            int workerAvailable;
            int ioMax;
            ThreadPool.GetMaxThreads(out workerMax, out ioMax);
            // ioMax is overwritten by the available count; only the worker figures are reported.
            ThreadPool.GetAvailableThreads(out workerAvailable, out ioMax);

            StringBuilder entry = new StringBuilder();
            // The field order forms a tab-separated record with fixed positions; blank columns
            // keep it aligned with other trace producers, so columns must not be removed or
            // reordered.
            entry.Append(now.Ticks.ToString());
            entry.Append("\t" + now.ToLongTimeString());
            entry.Append("\t" + eventName);
            entry.Append("\t");         // Blank Dashboard Id
            entry.Append("\t" + workerAvailable.ToString() + "/" + workerMax.ToString()); //async worker threads available
            entry.Append("\t" + startTime.ToLongTimeString());
            entry.Append("\t" + (elapsedTime.Equals(TimeSpan.Zero) ? String.Empty : elapsedTime.ToString()));
            entry.Append("\t" + _hostname);
            entry.Append("\t"); // Blank interval name
            entry.Append("\t"); // Blank filter name
            entry.Append("\t"); // Blank filtervalue
            // Newlines are replaced so a stack trace stays on one trace line.
            entry.Append("\t" + (errorMsg == null ? String.Empty : errorMsg.Replace("\n", " "))); // Error Message
            Trace.WriteLine(entry);
        }


        /// <summary>
        /// A type of 0 is written as an Error; any other value is written as a Warning.
        /// </summary>
        static void LogError(string message, int type)
        {
            using (System.Diagnostics.EventLog eventLog = new System.Diagnostics.EventLog("Application"))
            {
                eventLog.Source = "Application";
                var errorType = (type == 0) ? System.Diagnostics.EventLogEntryType.Error : System.Diagnostics.EventLogEntryType.Warning;
                eventLog.WriteEntry(message, errorType);
            }
        }
    }

    /// <summary>
    /// Class for Citrix Startup Satisfier Metric.
    /// Contains properties for session id (use for attribute mapping), client IP, client machine name, username and the
    /// different startup time metrics.
    /// </summary>
    public class CitrixStartupSatMetric
    {
        public string SessionID { get; set; }

        public string ClientMachineIP { get; set; }

        public string UserName { get; set; }

        public string ClientMachineName { get; set; }

        public string IFDCD { get; set; }

        public string SCD { get; set; }

        public string SCCD { get; set; }

        public string AECD { get; set; }

        public string SSSD { get; set; }

        public DateTime StartTime { get; set; }
    }
}
