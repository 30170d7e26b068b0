/*
 * Models interface statistics as XML: an AipStats root holding repeated AipStat elements, each
 * wrapping a StatData whose Entries payload is an EntryList. ToString serializes the whole tree
 * into a memory stream and returns it as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace Epic.EnterpriseMonitoring.ApplicationData
{
    [Serializable(), XmlRoot("AipStats")]
    public class InterfaceStats
    {
        /// <summary>
        /// XmlElement on the list writes each AipStat directly under the root, with no wrapping
        /// element.
        /// </summary>
        [XmlElement("AipStat")]
        public List<AipStat> statList = new List<AipStat>();

        /// <summary>
        /// Decoded as UTF-8, the encoding the serializer writes. The result includes the XML
        /// declaration.
        /// </summary>
        public override string ToString()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(InterfaceStats));
            MemoryStream mStream = new MemoryStream();
            serializer.Serialize(mStream, this);
            UTF8Encoding encoding = new UTF8Encoding();
            return encoding.GetString(mStream.ToArray());
        }
    }

    public class AipStat
    {
        [XmlElement("StatData")]
        public StatData stat { get; set; }
    }

    public class StatData
    {
        [XmlElement("Entries")]
        public EntryList PayLoad { get; set; }
    }
}
