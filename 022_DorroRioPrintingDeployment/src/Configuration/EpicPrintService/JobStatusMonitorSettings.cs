/*
 * Holds the job-status monitor settings, each written as an XML element named after its property.
 * The constructor defaults are listening port 41011, batch printing enabled and a base spooling
 * timeout of 30 minutes.
 */
using System;
using System.Xml.Serialization;

namespace DorroRio.Printing.Deployment.Configuration.EpicPrintService
{
    [Serializable]
    public class JobStatusMonitorSettings
    {
        public JobStatusMonitorSettings()
        {
            ListeningPort = 41011;
            EnableBatchPrinting = true;
            BaseSpoolingTimeoutMinutes = 30;
        }

        [XmlElement]
        public int ListeningPort { get; set; }

        [XmlElement]
        public bool EnableBatchPrinting { get; set; }

        [XmlElement]
        public int BaseSpoolingTimeoutMinutes { get; set; }
    }
}
