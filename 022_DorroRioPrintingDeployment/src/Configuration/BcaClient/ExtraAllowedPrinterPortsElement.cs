namespace DorroRio.Printing.Deployment.Configuration.BcaClient
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using DorroRio.Printing.Deployment.Configuration.BcaClient;

    /// <summary>
    /// Represents the extra allowed printer ports element.
    /// </summary>
    [Serializable]
    public class ExtraAllowedPrinterPortsElement
    {
        /// <summary>
        /// Defines the <see cref="ExtraAllowedPrinterPortsElement"/> class.
        /// </summary>
        public ExtraAllowedPrinterPortsElement()
        {
            // nothing to see here...
        }
        
        /// <summary>
        /// Gets or sets the extra allowed printer ports.
        /// </summary>
        /// <value>The extra allowed printer ports.</value>
        [XmlElement("Port")]
        public List<string> ExtraAllowedPrinterPorts { get; set; }
    }
}
