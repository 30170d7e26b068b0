/*
 * Holds a resource's registration details for both XmlSerializer and WCF data-contract use, with
 * ResourcePropertiesWrapper giving it a DetailInfo root and a Details element in the services
 * namespace.
 */
using System;
using System.Text;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.IO;
using System.Xml.Serialization;
using System.Xml;


namespace Epic.EnterpriseMonitoring.ApplicationData
{
    [XmlRoot("DetailInfo", Namespace = "urn:epicsystems-com:EnterpriseMonitoring.2007-04.Services")]
    [DataContract(Name = "DetailInfo", Namespace = "urn:epicsystems-com:EnterpriseMonitoring.2007-04.Services")]
    public class ResourcePropertiesWrapper
    {
        [XmlElement("Details")]
        [DataMember(Name = "Details")]
        public ResourceProperties rd;

        
    }

    public class ResourceProperties
    {
        [XmlElement("TypeID")]
        [DataMember]
        public ResourceTypes TypeID;

        [XmlElement("Group")]
        [DataMember]
        public string Group;

        [XmlElement("DisplayName")]
        [DataMember]
        public string DisplayName;

        [XmlElement("Configuration")]
        [DataMember]
        public string Configuration;

        /// <summary>
        /// Int fields such as this start at -1 and, being value types, are always written by
        /// XmlSerializer, so an unset value appears as -1 rather than vanishing.
        /// </summary>
        [XmlElement("MonitoringInterval")]
        [DataMember]
        public int MonitoringInterval = -1;

        [XmlElement("PullListenerPort")]
        public int PullListenerPort;

        [XmlElement("PullEnabled")]
        public string PullEnabled;

        /// <summary>
        /// Obsolete without the error flag, so code that still sets it compiles with a warning.
        /// </summary>
        [XmlElement("Disabled")]
        [DataMember]
        [System.Obsolete("Resources can no longer have MonitoringDisabled updated through registration.")]
        public int Disabled = -1;


        [XmlElement("MarkedForDelete")]
        [DataMember]
        [Obsolete("Resources can no longer have MarkedForDelete updated through registration.")]
        [OptionalField]
        public int MarkedForDelete = -1;


        [XmlElement("AlertingDisabled")]
        [DataMember]
        [Obsolete("Resources can no longer have AlertingDisabled updated through registration.")]
        [OptionalField]
        public int AlertingDisabled = -1;

        [XmlElement("FullyQualifiedDomainName")]
        [DataMember]
        public string FullyQualifiedDomainName;

        [XmlElement("DisplayMode")]
        [DataMember]
        [OptionalField]
        public int DisplayMode = -1;

        /// <summary>
        /// Serializes the bare object, so the root is ResourceProperties without the wrapper's
        /// DetailInfo name or namespace.
        /// </summary>
        public override string ToString()
        {
            XmlSerializer doc = new XmlSerializer(typeof(ResourceProperties));
            MemoryStream sw = new MemoryStream();
            doc.Serialize(sw, this);
            // Serialize leaves the stream at its end; rewinding is needed or ReadToEnd returns an
            // empty string. The reader detects and consumes a byte-order mark.
            sw.Position = 0;
            return new StreamReader(sw, Encoding.UTF8, true).ReadToEnd();
        }
    }
}
