namespace DorroRio.Printing.Deployment.Configuration.BcaClient
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using DorroRio.Printing.Deployment.Configuration.BcaClient;

    /// <summary>
    /// Represents the BCA client subscription hostnames
    /// </summary>
    [Serializable]
    public class HostNamesElement
    {
        /// <summary>
        /// Create a new instance of the <see cref="HostNamesElement"/> class.
        /// </summary>
        public HostNamesElement()
        {
            // Nothing to see here
        }

        /// <summary>
        /// Gets and sets the host names subscription.
        /// </summary>
        /// <value>The subscription.</value>
        [XmlAttribute("subscription")]
        public string Subscription { get; set; }

        /// <summary>
        /// Gets and sets the host names list.
        /// </summary>
        /// <value>The host names.</value>
        [XmlElement("HostName")]
        public List<string> HostNames { get; set; }
    }
}
