/*
 * Holds Environment and DebugMode as unparsed strings from same-named elements; both stay null
 * when absent.
 */
namespace DorroRio.Printing.Deployment.Configuration.DRWeb
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    public class ToServerElement
    {
        public ToServerElement()
        {
        }

        [XmlElement("Environment")]
        public string Environment { get; set; }

        [XmlElement("DebugMode")]
        public string DebugMode { get; set; }
    }
}
