/*
 * XML-serializable classes model a threshold tree: each LOGTYPE carries a NAME and ATTRIBUTE
 * entries, and each attribute holds instance, environment, name and its THRESHOLDS.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System;

namespace Epic.EnterpriseMonitoring.ApplicationData.ThresholdSync
{

    [Serializable]
    public class AllThresholds
    {
        /// <summary>
        /// XmlElement on a list makes each item a repeated sibling element, with no wrapping
        /// element.
        /// </summary>
        [XmlElement("LOGTYPE")]
        public List<LogTypes> logtypes;
    }

    [Serializable]
    public class LogTypes
    {
        [XmlElement("ATTRIBUTE")]
        public List<Attributes> attributes;

        [XmlElement("NAME")]
        public string name;
    }

    [Serializable]
    public class Attributes
    {
        [XmlElement("INSTANCE")]
        public string instance;

        [XmlElement("ENVIRONMENT")]
        public string environment;

        [XmlElement("NAME")]
        public string name;

        [XmlElement("THRESHOLDS")]
        public List<Thresholds> thresholds;
    }
}
