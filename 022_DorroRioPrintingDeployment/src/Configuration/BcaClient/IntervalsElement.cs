namespace DorroRio.Printing.Deployment.Configuration.BcaClient
{
    using System;
    using System.Xml.Serialization;
    using DorroRio.Printing.Deployment.Configuration.BcaClient;

    /// <summary>
    /// Represents the intervals element in the BCA configuration file
    /// </summary>
    [Serializable]
    public class IntervalsElement
    {
        /// <summary>
        /// Instantiates a new <see cref="IntervalsElement"/> class.
        /// </summary>
        public IntervalsElement()
        {
            // Nothing to see here...
        }

        /// <summary>
        /// Gets or sets the BCA polling interval in minutes.
        /// </summary>
        /// <value>The polling minutes.</value>
        [XmlElement("PollingMinutes")]
        public int PollingMinutes { get; set; }

        /// <summary>
        /// Gets or sets the monitoring hours.
        /// </summary>
        /// <value>The monitoring hours.</value>
        [XmlElement("MonitoringHours")]
        public int MonitoringHours { get; set; }
    }
}
