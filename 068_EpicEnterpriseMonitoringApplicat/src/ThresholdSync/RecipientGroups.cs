/*
 * Maps XML recipient groups: a root holding repeated GROUP elements, each with a name, level,
 * exception flag, last-modified number and string lists of checks, email members and pager
 * members.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using System;

namespace Epic.EnterpriseMonitoring.ApplicationData.ThresholdSync
{
    [Serializable]
    public class RedalertRecipientGroup
    {
        [XmlElement("NAME")]
        public string name { get; set; }
        [XmlElement("RECEIVE_EXCEPTIONS")]
        public bool receiveExceptions { get; set; }
        [XmlElement("LEVEL")]
        public string level { get; set; }
        /// <summary>
        /// LAST_MODIFIED is read as a long here, while Thresholds keeps its LAST_MODIFIED as a
        /// string.
        /// </summary>
        [XmlElement("LAST_MODIFIED")]
        public long lastModified { get; set; }
        [XmlElement("CHECKS")]
        public List<string> checks { get; set; }
        [XmlElement("EMAIL_MEMBERS")]
        public List<string> emailMembers { get; set; }
        [XmlElement("PAGER_MEMBERS")]
        public List<string> pagerMembers { get; set; }
    }

    [Serializable]
    public class RecipientGroups
    {
        [XmlElement("GROUP")]
        public List<RedalertRecipientGroup> groups { get; set; }
    }
}
