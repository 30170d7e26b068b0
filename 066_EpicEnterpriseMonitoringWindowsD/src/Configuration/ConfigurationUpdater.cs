namespace Epic.EnterpriseMonitoring.WindowsDataProvider.Configuration
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;
    using Epic.EnterpriseMonitoring.WindowsDataProvider.Monitoring;

    /// <summary>
    /// Writes the collectors' configuration files (Config\PerformanceCounter.config,
    /// ServiceStatus.config, PerfCheck.config, CitrixStartup.config under the application path) from
    /// the named groups chosen for the machine. A group is a folder Config\Groups\NAME holding the
    /// files of that group. No group (null or empty), or a group that has no file of the kind,
    /// writes the kind switched off.
    /// </summary>
    public class ConfigurationUpdater
    {
        private readonly string _applicationPath;
        private readonly bool _logEvent;

        public ConfigurationUpdater(string applicationPath, bool logEvent)
        {
            _applicationPath = applicationPath ?? throw new ArgumentNullException(nameof(applicationPath));
            _logEvent = logEvent;
        }

        /// <summary>
        /// The service's restart and collection-time jitter are the standalone service's: the
        /// collectors read the file again when they are next initialized, so there is nothing to
        /// skip here whatever ignoreRestartAndCollectionTimeJitter says.
        /// </summary>
        public void UpdatePerformanceCounterConfig(string metricGroup, bool ignoreRestartAndCollectionTimeJitter)
        {
            var configuration = ReadGroup<PerformanceCounterConfiguration>(metricGroup, "PerformanceCounter.config")
                ?? new PerformanceCounterConfiguration { On = false };
            Write(configuration, "PerformanceCounter.config", metricGroup);
        }

        /// <summary>The services of every group, once each, on where any group is on.</summary>
        public void UpdateServiceStatusConfig(IEnumerable<string> serviceGroups)
        {
            var groups = (serviceGroups ?? Enumerable.Empty<string>())
                .Select(group => ReadGroup<ServiceStatusConfiguration>(group, "ServiceStatus.config"))
                .Where(group => group != null && group.On)
                .ToList();
            var configuration = new ServiceStatusConfiguration
            {
                On = groups.Count > 0,
                Services = groups.SelectMany(group => group.Services)
                    .GroupBy(service => service.Name, StringComparer.OrdinalIgnoreCase)
                    .Select(same => same.First())
                    .ToList()
            };
            Write(configuration, "ServiceStatus.config", string.Join(",", serviceGroups ?? Enumerable.Empty<string>()));
        }

        public void UpdatePerfCheckConfig(string metricGroup)
        {
            var configuration = ReadGroup<PerfCheckConfiguration>(metricGroup, "PerfCheck.config")
                ?? new PerfCheckConfiguration { On = false };
            Write(configuration, "PerfCheck.config", metricGroup);
        }

        public void UpdateCitrixStartupConfig(string metricGroup)
        {
            var configuration = ReadGroup<CitrixStartupConfiguration>(metricGroup, "CitrixStartup.config")
                ?? new CitrixStartupConfiguration { On = false };
            Write(configuration, "CitrixStartup.config", metricGroup);
        }

        private T ReadGroup<T>(string group, string fileName) where T : class
        {
            if (string.IsNullOrWhiteSpace(group))
            {
                return null;
            }

            var file = Path.Combine(_applicationPath, "Config", "Groups", group.Trim(), fileName);
            var configuration = ReadConfiguration<T>(file);
            if (configuration == null)
            {
                Log($"Group {group} has no {fileName}; it is switched off.", EventLogEntryType.Warning);
            }
            return configuration;
        }

        /// <summary>The configuration the XML file holds (read while others may have it open); null where there is no such file.</summary>
        internal static T ReadConfiguration<T>(string file) where T : class
        {
            if (!File.Exists(file))
            {
                return null;
            }

            using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        private void Write<T>(T configuration, string fileName, string groups)
        {
            var folder = Path.Combine(_applicationPath, "Config");
            Directory.CreateDirectory(folder);
            using (var stream = new FileStream(Path.Combine(folder, fileName), FileMode.Create, FileAccess.Write, FileShare.Read))
            {
                new XmlSerializer(typeof(T)).Serialize(stream, configuration);
            }
            Log($"{fileName} updated from group(s) {groups}.", EventLogEntryType.Information);
        }

        private void Log(string message, EventLogEntryType type)
        {
            PerformanceCounterDataProvider.TraceWdp("ConfigurationUpdater: " + message, DateTime.Now, TimeSpan.Zero);
            if (_logEvent)
            {
                using (var eventLog = new EventLog("Application"))
                {
                    eventLog.Source = "Application";
                    eventLog.WriteEntry(message, type);
                }
            }
        }
    }
}
