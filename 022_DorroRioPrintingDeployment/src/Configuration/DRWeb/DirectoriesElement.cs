/*
 * Holds two directory paths, ReportBase and Log, read from same-named elements; both stay null
 * when absent.
 */
namespace DorroRio.Printing.Deployment.Configuration.DRWeb
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    public class DirectoriesElement
    {
        public DirectoriesElement()
        {
        }

        [XmlElement("ReportBase")]
        public string ReportBase { get; set; }

        [XmlElement("Log")]
        public string Log { get; set; }
    }
}
