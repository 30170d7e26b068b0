/*
 * Describes the health monitor block: a listening port, default 0, and a nested KeepEPSUp block
 * whose constructor fills in every value, so a config that omits KeepEPSUp or any of its elements
 * still gets usable numbers.
 */
namespace DorroRio.Printing.Deployment.Configuration.Auxiliary
{
    using System.Xml;
    using System.Xml.Serialization;

    public class HealthMonitorSettings
    {
        public HealthMonitorSettings()
        {
            this.ListeningPort = 0;
            this.KeepEPSUp = new KeepEPSUpSettings();
        }

        [XmlElement("ListeningPort")]
        public int ListeningPort { get; set; }

        [XmlElement("KeepEPSUp")]
        public KeepEPSUpSettings KeepEPSUp { get; set; }
    }

    public class KeepEPSUpSettings
    {
        public KeepEPSUpSettings()
        {
            // Defaults are enabled, 60000 ms inaction time, 4 minimum incoming jobs, and an 80
            // failed-jobs percentage over 60000 ms. Values read from XML replace these as they
            // are, with no range check.
            this.Enabled = true;
            this.IncomingJobInactionTimeInMilliseconds = 60000;
            this.MinimumIncomingJobsToConsider = 4;
            this.FailedJobsPercentage = 80;
            this.FailedJobsTimePeriodInMilliseconds = 60000;
        }
        
        [XmlElement("Enabled")]
        public bool Enabled { get; set; }
        
        [XmlElement("IncomingJobInactionTimeInMilliseconds")]
        public int IncomingJobInactionTimeInMilliseconds { get; set; }
        
        [XmlElement("MinimumIncomingJobsToConsider")]
        public int MinimumIncomingJobsToConsider { get; set; }
        
        [XmlElement("FailedJobsPercentage")]
        public int FailedJobsPercentage { get; set; }

        [XmlElement("FailedJobsTimePeriodInMilliseconds")]
        public int FailedJobsTimePeriodInMilliseconds { get; set; }
    }
}
