namespace Epic.EnterpriseMonitoring.WindowsDataProvider.Monitoring
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.ServiceProcess;
    using System.Threading;
    using Epic.EnterpriseMonitoring.ApplicationData;
    using Epic.EnterpriseMonitoring.WindowsDataProvider.Configuration;

    /// <summary>
    /// Reports the status of the Windows services named in Config\ServiceStatus.config: an entry
    /// ServiceStatus with a context a service (its Status), filed to every data filer
    /// connection, once at initialization and then each collection interval.
    /// </summary>
    public static class ServicesStatusrDataProvider
    {
        public const string EntryType = "ServiceStatus";

        private static readonly string s_hostname = Environment.MachineName;
        private static readonly MetricCollectionThreadCounter s_threadCounter = new MetricCollectionThreadCounter();
        private static readonly object s_lock = new object();
        private static ServiceStatusDataProviderInput s_input;
        private static List<string> s_services = new List<string>();
        private static Timer s_timer;

        public static bool IsRunning()
        {
            return s_threadCounter.IsRunning();
        }

        /// <summary>
        /// result is the number of services reported, 0 where the configuration turns reporting
        /// off, and -1 where it cannot be read.
        /// </summary>
        public static bool Initialize(ServiceStatusDataProviderInput input, List<string> warnings, out int result)
        {
            result = -1;
            lock (s_lock)
            {
                s_timer?.Dispose();
                s_timer = null;
                s_input = input;
                try
                {
                    var file = Path.Combine(string.IsNullOrEmpty(input.ApplicationPath) ? AppDomain.CurrentDomain.BaseDirectory : input.ApplicationPath, "Config", "ServiceStatus.config");
                    var configuration = ConfigurationUpdater.ReadConfiguration<ServiceStatusConfiguration>(file);
                    if (configuration == null)
                    {
                        warnings.Add("Service status configuration file not found: " + file);
                        return false;
                    }
                    s_services = configuration.On
                        ? configuration.Services.Where(s => !string.IsNullOrWhiteSpace(s.Name)).Select(s => s.Name.Trim()).Distinct(StringComparer.OrdinalIgnoreCase).ToList()
                        : new List<string>();
                    foreach (var service in configuration.Services.Where(s => string.IsNullOrWhiteSpace(s.Name)))
                    {
                        warnings.Add("Error: Service name required");
                    }
                }
                catch (Exception ex)
                {
                    warnings.Add("Service status configuration could not be read: " + ex.Message);
                    return false;
                }
                result = s_services.Count;
                if (result == 0)
                {
                    return true;
                }
                var period = TimeSpan.FromMinutes((double)input.CollectionServiceStatusIntervalMinutes);
                s_timer = new Timer(_ => CollectAndSendStatus(), null, TimeSpan.Zero, period);
                return true;
            }
        }

        /// <summary>The status entries of the configured services, as they are now.</summary>
        private static EntryList CollectStatus()
        {
            var entries = new EntryList();
            foreach (var name in s_services)
            {
                string status;
                try
                {
                    using (var controller = new ServiceController(name))
                    {
                        status = controller.Status.ToString();
                    }
                }
                catch (InvalidOperationException)
                {
                    status = "NotInstalled";
                }
                entries.AddAttribute(EntryType, name, "Status", status);
            }
            return entries;
        }

        public static void CollectAndSendStatus()
        {
            var input = s_input;
            if (input == null || s_services.Count == 0)
            {
                return;
            }
            s_threadCounter.Increment();
            try
            {
                EntryList entries;
                try
                {
                    entries = CollectStatus();
                }
                catch (Exception ex)
                {
                    // The service control manager cannot be read.
                    Trace.WriteLine("Reading the service status failed: " + ex.Message);
                    return;
                }
                foreach (var connection in input.DataFilerConnections.Connections)
                {
                    try
                    {
                        var code = connection.Value.WriteEntryList(s_hostname, entries);
                        if (code != 0)
                        {
                            Trace.WriteLine($"Sending service status to {connection.Key} failed with error code {code}");
                        }
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine($"Sending service status to {connection.Key} failed: {ex.Message}");
                    }
                }
            }
            finally
            {
                s_threadCounter.Decrement();
            }
        }
    }
}
