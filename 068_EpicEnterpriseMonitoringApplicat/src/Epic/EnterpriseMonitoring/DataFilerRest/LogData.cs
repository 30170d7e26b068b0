/*
 * Data contracts for a nested log payload. A LogData carries host, instance and environment
 * identity, a priority, and a list of Entry items. Each Entry has a timestamp, type, application
 * id, description and data, grouped under named Context items that each hold AttributeValue name,
 * value and level triples.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Epic.EnterpriseMonitoring.DataFilerRest
{
    [DataContract(Namespace = "")]
    public class LogData
    {
        [DataMember]
        public string HostName { get; set; }
        [DataMember]
        public string Instance { get; set; }
        [DataMember]
        public string Environment { get; set; }
        /// <summary>
        /// If this member is missing from the incoming payload, the list stays null rather than
        /// empty, so check it before iterating.
        /// </summary>
        [DataMember]
        public List<Entry> Entries { get; set; }
        [DataMember]
        public int Priority { get; set; }
    }

    [DataContract(Namespace = "")]
    public class Entry
    {
        /// <summary>
        /// The timestamp is kept as a string, so this contract does not check its date format.
        /// </summary>
        [DataMember]
        public string TimeStamp { get; set; }
        [DataMember]
        public string EntryType { get; set; }
        [DataMember]
        public int ApplicationID { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public string Data { get; set; }
        [DataMember]
        public List<Context> Contexts { get; set; }
    }

    [DataContract(Namespace = "")]
    public class Context
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public List<AttributeValue> Attributes { get; set; }
    }

    [DataContract(Namespace = "")]
    public class AttributeValue
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Value { get; set; }
        [DataMember]
        public string Level { get; set; }
    }
}
