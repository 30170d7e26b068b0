/*
 * Defines the XML shape of one threshold entry and of the RED, ORANGE and YELLOW levels used by
 * its throttle and duration. Level values stay strings, so deserialization does no numeric parsing
 * of them.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Epic.EnterpriseMonitoring.ApplicationData.ThresholdSync
{
    [Serializable]
    public class Thresholds
    {
        [XmlElement("THROTTLE")]
        public Throttle throttle { get; set; }

        /// <summary>
        /// duration reuses the Throttle type, so DURATION is read with the same RED, ORANGE and
        /// YELLOW child elements.
        /// </summary>
        [XmlElement("DURATION")]
        public Throttle duration { get; set; }

        [XmlElement("CLASS")]
        public string className { get; set; }

        [XmlElement("SORT_ORDER")]
        public string sortOrder { get; set; }

        [XmlElement("YELLOW")]
        public string yellow { get; set; }

        /// <summary>
        /// CLASS_RX may repeat; each occurrence adds one string to the list.
        /// </summary>
        [XmlElement("CLASS_RX")]
        public List<string> class_rx { get; set; }

        [XmlElement("TIMESLOT")]
        public string timeSlot { get; set; }

        [XmlElement("TIMESLOT_SORT_ORDER")]
        public string timeslotSortOrder { get; set; }

        [XmlElement("INSTANCE")]
        public string instance { get; set; }

        [XmlElement("LAST_MODIFIED")]
        public string lastModified { get; set; }

        [XmlElement("ENVIRONMENT")]
        public string environment { get; set; }

        [XmlElement("RED")]
        public string red { get; set; }

        [XmlElement("ORANGE")]
        public string orange { get; set; }

        /// <summary>
        /// With no XmlElement attribute, XmlSerializer maps this property to an element named
        /// returnedOrder by default.
        /// </summary>
        public int returnedOrder { get; set; }
    }

    [Serializable]
    public class Throttle
    {
        [XmlElement("RED")]
        public string red { get; set; }
        [XmlElement("ORANGE")]
        public string orange { get; set; }
        [XmlElement("YELLOW")]
        public string yellow { get; set; }
    }
}
