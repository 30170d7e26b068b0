/*
 * Data contract describing a resource to register. It carries host, instance and environment
 * identity, type, group, display name and mode, configuration, monitoring interval, pull listener
 * settings, and disable, alerting and delete flags.
 */
using System;
using System.Runtime.Serialization;

namespace Epic.EnterpriseMonitoring.DataFilerRest
{
    [DataContract(Namespace = "")]
    public class RegisterResource
    {
        [DataMember]
        public string HostName { get; set; }
        [DataMember]
        public string Instance { get; set; }
        [DataMember]
        public string Environment { get; set; }
        [DataMember]
        public string TypeID { get; set; }
        [DataMember]
        public string Group { get; set; }
        /// <summary>
        /// Every member here is a string, including flags, interval and port, so this contract
        /// neither parses values such as Disabled or PullListenerPort nor checks their ranges.
        /// </summary>
        [DataMember]
        public string Disabled { get; set; }
        [DataMember]
        public string MonitoringInterval { get; set; }
        [DataMember]
        public string DisplayName { get; set; }
        [DataMember]
        public string Configuration { get; set; }
        [DataMember]
        public string AlertingDisabled { get; set; }
        [DataMember]
        public string MarkedForDelete { get; set; }
        [DataMember]
        public string DisplayMode { get; set; }
        [DataMember]
        public string PullListenerPort { get; set; }
        [DataMember]
        public string PullEnabled { get; set; }
    }
}
