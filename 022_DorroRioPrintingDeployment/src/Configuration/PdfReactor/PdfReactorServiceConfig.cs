/*
 * Maps the Jetty Configure XML of service.xml for XmlSerializer. The Configure root has a class
 * attribute, Set children with a name, SystemProperty entries and text, and Call children with a
 * name and string Arg elements. Only the mapped content survives a load and save, and on save all
 * Set elements are written before all Call elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DorroRio.Printing.Deployment.Configuration.PdfReactor
{
    public class CallElement
    {
        [XmlAttribute("name")]
        public string NameElement { get; set; }

        [XmlElement("Arg")]
        public List<string> ArgElements { get; set; }
    }

    [XmlRoot("Configure")]
    public class PdfReactorServiceConfig
    {
        [XmlAttribute("class")]
        public string ClassAttribute { get; set; }

        [XmlElement("Set")]
        public List<SetElement> SetElements { get; set; }

        [XmlElement("Call")]
        public List<CallElement> CallElements { get; set; }
    }

    public class SetElement
    {
        [XmlAttribute("name")]
        public string NameAttribute { get; set; }

        [XmlElement("SystemProperty")]
        public List<SystemPropertyElement> SystemPropertyElements { get; set; }

        [XmlText]
        public string Text { get; set; }
    }

    public class SystemPropertyElement
    {
        [XmlAttribute("name")]
        public string NameAttribute { get; set; }

        [XmlAttribute("default")]
        public string DefaultAttribute { get; set; }
    }
}
