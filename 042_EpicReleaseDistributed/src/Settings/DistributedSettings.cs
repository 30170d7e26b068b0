/*
 * Bundles the optional settings sections sent by the server, along with a timestamp.
 * DistributedSettingsProcessor saves each section that is not null and skips the rest.
 */
using System;
using System.Runtime.Serialization;

namespace Epic.Release.Distributed.Settings
{
    [DataContract]
    public class DistributedSettings
    {
        public DistributedSettings() { }

        public DistributedSettings(DateTime timestamp)
        {
            Timestamp = timestamp;
        }

        /// <summary>
        /// The private setter means only the timestamped constructor or data contract
        /// deserialization sets this. The parameterless constructor leaves it at the default
        /// DateTime.
        /// </summary>
        [DataMember]
        public DateTime Timestamp { get; private set; }

        [DataMember]
        public DistributedRuntimeSettings RuntimeSettings { get; set; }

        [DataMember]
        public MonitoringSettings MonitoringSettings { get; set; }

        [DataMember]
        public LifecycleSettings LifecycleSettings { get; set; }

        [DataMember]
        public FeatureScanSettings FeatureScanSettings { get; set; }

        [DataMember]
        public SecuritySetupSettings SecuritySetupSettings { get; set; }

        [DataMember]
        public AgentCollectorSettings AgentCollectorSettings { get; set; }
    }
}
