/*
 * Keeps a map of named data filer connections and registers this machine as a Machine resource
 * with each of them. Every registration gets two attempts ten seconds apart, and each failure is
 * traced through PerformanceCounterDataProvider.TraceWdp. One method only registers; the other
 * also rebuilds the map with just the connections that accepted, so later users of Connections
 * stop seeing the unresponsive ones.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Epic.EnterpriseMonitoring.ApplicationData;

namespace Epic.EnterpriseMonitoring.WindowsDataProvider.Monitoring
{
    public class DataFilerConnectionManager
    {
        private const string LogEventName = "RegisterResource";

        public DataFilerConnectionManager(IReadOnlyDictionary<string, IDataFilerAmbassador> connections)
        {
            // A null argument becomes an empty map, so Connections is never null and the loops
            // over it simply do nothing.
            Connections = connections ?? new Dictionary<string, IDataFilerAmbassador>();
        }

        public void RegisterThisMachine(DateTime startTime, Stopwatch stopwatch)
        {
            string hostname = Environment.MachineName;
            foreach (var connection in Connections)
            {
                var dataFiler = connection.Value;
                // The result is ignored, so a failing connection stays in the map and costs the
                // ten-second wait again on every call.
                RegisterResourceWithRetry(dataFiler, hostname, startTime, stopwatch);
            }
        }

        public void RegisterThisMachineAndDiscardUnresponsiveConnections(DateTime startTime, Stopwatch stopwatch)
        {
            string hostname = Environment.MachineName;
            var allRunningConnections = new Dictionary<string, IDataFilerAmbassador>();
            foreach (var connection in Connections)
            {
                var dataFiler = connection.Value;
                if (RegisterResourceWithRetry(dataFiler, hostname, startTime, stopwatch))
                {
                    allRunningConnections.Add(connection.Key, connection.Value);
                }
            }

            // Swaps in the filtered map under the same keys; a connection that failed both
            // attempts stays out of Connections for the life of this manager.
            Connections = allRunningConnections;
        }   
        /// <summary>
        /// Returns true as soon as an attempt leaves errorMsg null or empty. Failures block the
        /// calling thread, so three unreachable filers make one registration pass take at least
        /// thirty seconds.
        /// </summary>
        private bool RegisterResourceWithRetry(IDataFilerAmbassador dataFiler, string machineName,
            DateTime startTime, Stopwatch stopwatch)
        {
            string errorMsg;
            
            dataFiler.RegisterResource(machineName, "", "", ResourceTypes.Machine, out errorMsg);

            // success error message is an empty string
            if (string.IsNullOrEmpty(errorMsg))
            {
                return true;
            }

            PerformanceCounterDataProvider.TraceWdp(LogEventName, startTime, stopwatch.Elapsed, $"Failed to register resource (attempt 1): {errorMsg}");

            // sleep for a short period of time and then attempt to register for the resource
            const int retryWaitTimeMs = 10000;
            Thread.Sleep(retryWaitTimeMs);
            
            dataFiler.RegisterResource(machineName, "", "", ResourceTypes.Machine, out errorMsg);
            
            if (string.IsNullOrEmpty(errorMsg))
            {
                return true;
            }

            PerformanceCounterDataProvider.TraceWdp(LogEventName, startTime, stopwatch.Elapsed, $"Failed to register resource (attempt 2): {errorMsg}");
            
            // After the second failure, a warning naming the filer's URL is traced before false is
            // returned.
            PerformanceCounterDataProvider.TraceWdp(
                "OnStart Warning", 
                0, 
                startTime, 
                stopwatch.Elapsed,
                null, 
                null,
                null, 
                null,
                $"Host not registered for server: {dataFiler.DataFilerUrl}");
        
            return false;
        }

        public IReadOnlyDictionary<string, IDataFilerAmbassador> Connections { get; private set; }
    }
}
