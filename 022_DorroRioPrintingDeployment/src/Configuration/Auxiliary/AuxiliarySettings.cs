/*
 * Maps the AuxiliaryServicesConfig XML root for XmlSerializer. The constructor pre-builds each
 * nested settings object and the host set, so an absent element leaves defaults rather than null.
 */
namespace DorroRio.Printing.Deployment.Configuration.Auxiliary 
{
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Serialization;

    [XmlRoot("AuxiliaryServicesConfig")]
    public class AuxiliarySettings
    {
        public AuxiliarySettings()
        {
            this.EmailSettings = new EmailAlertSettings();
            this.HealthSettings = new HealthMonitorSettings();
            this.HostNames = new HashSet<string>();
            this.LoadBalancer = new LoadBalancerSettings();
        }

        /// <summary>
        /// Bound to the EpsVersion element, not to the property name.
        /// </summary>
        [XmlElement("EpsVersion")]
        public int EpicVersion { get; set; }

        [XmlElement("LoadBalancerLogDirectory")]
        public string DebugPath { get; set; }

        /// <summary>
        /// With no XmlArray name, the wrapper element is HostNames and each entry is Host;
        /// duplicate names collapse, compared case-sensitively.
        /// </summary>
        [XmlArrayItem("Host")]
        public HashSet<string> HostNames { get; set; }

        [XmlElement("EmailSettings")]
        public EmailAlertSettings EmailSettings { get; set; }

        [XmlElement("LoadBalancerSettings")]
        public LoadBalancerSettings LoadBalancer { get; set; }

        [XmlElement("HealthMonitorSettings")]
        public HealthMonitorSettings HealthSettings { get; set; }
    }
}
