using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Epic.EnterpriseMonitoring.ApplicationData
{
    /// <summary>
    /// What one run of a check gives back: its status, when it was determined, a text of additional
    /// information and the data it collected. The exceptions stay with the process that ran the check.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "urn:epicsystems-com:EnterpriseMonitoring.2007-04.Services")]
    [XmlRoot("ResultFromCheck", Namespace = "urn:epicsystems-com:EnterpriseMonitoring.2007-04.Services")]
    public class ResultFromCheck
    {
        [DataMember]
        public CheckStatus Status { get; set; }

        [DataMember]
        public DateTime StatusTime { get; set; }

        [DataMember]
        public string AddlInfo { get; set; }

        [DataMember]
        public EntryList PayLoad { get; set; }

        [XmlIgnore]
        public Exception FailureException { get; set; }

        [XmlIgnore]
        public Exception NotSupportedException { get; set; }

        public static ResultFromCheck Deserialize(string xml)
        {
            return xml.Deserialize<ResultFromCheck>();
        }
    }
}
