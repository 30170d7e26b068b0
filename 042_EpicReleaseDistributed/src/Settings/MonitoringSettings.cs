/*
 * Holds monitoring settings as five string lists: SystemPulse URLs and four metric group lists.
 * Every setter refills its backing list in place through one helper that drops null, empty and
 * whitespace entries. Every getter returns a read-only view. The processor stores the URLs
 * encrypted in the registry and passes the metric groups to its monitoring configuration handler.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Epic.Release.Monitoring;

namespace Epic.Release.Distributed.Settings
{
    [DataContract]
    public class MonitoringSettings
    {
        private List<string> _systemPulseUrls = new List<string>();
        private List<string> _performanceMetricGroups = new List<string>();
        private List<string> _serviceMetricGroups = new List<string>();
        private List<string> _perfCheckMetricGroups = new List<string>();
        private List<string> _citrixStartupMetricGroups = new List<string>();

        public MonitoringSettings() { }

        [DataMember]
        public IReadOnlyList<string> SystemPulseUrls
        {
            get => _systemPulseUrls.AsReadOnly();
            // Whether this list is non-empty decides if a failed monitoring save fails the whole
            // settings save.
            set => ClearAndAppendValidValues(_systemPulseUrls, value);
        }

        [DataMember]
        public IReadOnlyList<string> PerformanceMetricGroups
        {
            get => _performanceMetricGroups.AsReadOnly();
            set => ClearAndAppendValidValues(_performanceMetricGroups, value);
        }

        [DataMember]
        public IReadOnlyList<string> ServiceMetricGroups
        {
            get => _serviceMetricGroups.AsReadOnly();
            set => ClearAndAppendValidValues(_serviceMetricGroups, value);
        }

        [DataMember]
        public IReadOnlyList<string> PerfCheckMetricGroups
        {
            get => _perfCheckMetricGroups.AsReadOnly();
            set => ClearAndAppendValidValues(_perfCheckMetricGroups, value);
        }

        [DataMember]
        public IReadOnlyList<string> CitrixStartupMetricGroups
        {
            get => _citrixStartupMetricGroups.AsReadOnly();
            set => ClearAndAppendValidValues(_citrixStartupMetricGroups, value);
        }

        /// <summary>
        /// Clears the list in place, so read-only views taken earlier see the new contents.
        /// Example: ["a", "", " ", null, "b"] becomes ["a", "b"].
        /// </summary>
        private void ClearAndAppendValidValues(List<string> data, IReadOnlyList<string> newValues)
        {
            data.Clear();
            foreach (var value in newValues)
            {
                if (!string.IsNullOrWhiteSpace(value))
                {
                    data.Add(value);
                }
            }
        }
    }
}
