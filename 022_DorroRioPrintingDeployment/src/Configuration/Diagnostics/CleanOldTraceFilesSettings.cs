/*
 * Attribute-based settings for old trace files: enabled by default with a 90-day cutoff, while
 * ApplyToIis defaults to false. Files must use the lower camel case attribute names.
 */
namespace DorroRio.Printing.Deployment.Configuration.Diagnostics
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    public class CleanOldTraceFilesSettings
    {
        public CleanOldTraceFilesSettings()
        {
            this.Enabled = true;
            this.OlderThanDays = 90;
        }

        [XmlAttribute("enabled")]
        public bool Enabled { get; set; }

        [XmlAttribute("olderThanDays")]
        public int OlderThanDays { get; set; }

        [XmlAttribute("applyToIis")]
        public bool ApplyToIis { get; set; }
    }
}
