namespace DorroRio.Printing.Deployment.Configuration.BcaClient
{
	using System;
    using System.Xml.Serialization;
    using DorroRio.Printing.Deployment.Configuration.BcaClient;

    /// <summary>
    /// Represents the BCA client configuration element
    /// </summary>
    [Serializable]
	[XmlRoot("EpicBCAClient")]
    public class BcaClientConfig
	{
		/// <summary>
		/// Create a new instance of the <see cref="BcaClientConfig"/> class.
		/// </summary>
		public BcaClientConfig()
		{
			// Every child element is created up front, so a file that lacks a section still reads
			// as an object with empty or default members.
			Directories = new DirectoriesElement();
			Cleanup = new CleanupElement();
			HostName = new HostNamesElement();
			Intervals = new IntervalsElement();
            ExtraAllowedPrinterPorts = new ExtraAllowedPrinterPortsElement();
			// A new DBConnectionElement already carries the name "BcaDBConnection". Provider and
			// connection string stay null until set.
			DBConnection = new DBConnectionElement();
		}

		/// <summary>
		/// Gets or sets the debug flag.
		/// </summary>
		/// <value>The debug.</value>
		[XmlElement("Debug")]
        public bool Debug { get; set; }

		/// <summary>
		/// Gets or sets the web server flag.
		/// </summary>
		/// <value>The web server.</value>
		[XmlElement("WebServer")]
        public bool WebServer { get; set; }

        /// <summary>
        /// Gets or sets the interconnect URL.
        /// </summary>
        /// <value>The interconnect URL.</value>
        [XmlElement("InterconnectURL")]
        public string InterconnectURL { get; set; }

        /// <summary>
        /// Gets or sets the ROInterconnect URL.
        /// </summary>
        /// <value>The ROInterconnect URL.</value>
        [XmlElement("ROInterconnectURL")]
        public string ROInterconnectURL { get; set; }

        /// <summary>
        /// Gets or sets the flag indicating if system is SQL Backend.
        /// </summary>
        /// <value>The isSQLBackend Flag.</value>
        [XmlElement("IsSQLBackend")]
        public bool IsSQLBackend { get; set; }

        /// <summary>
        /// Gets or sets the DB Connection Element.
        /// </summary>
        /// <value>The DB Connection Element.</value>
        [XmlElement("DBConnection")]
        public DBConnectionElement DBConnection { get; set; }

        /// <summary>
        /// This property has no Xml attribute, but it is public and read/write. It is still written
        /// and read as an element named LoadBalancingGroupName.
        /// </summary>
        public string LoadBalancingGroupName { get; set; }

        /// <summary>
        /// Gets or sets the directories element.
        /// </summary>
        /// <value>The directories XML element.</value>
        [XmlElement("Directories")]
        public DirectoriesElement Directories { get; set; }

		/// <summary>
		/// Gets or sets the host names element .
		/// </summary>
		/// <value>The host names element.</value>
		[XmlElement("HostNames")]
        public HostNamesElement HostName { get; set; }

		/// <summary>
		/// Gets or sets the intervals element.
		/// </summary>
		/// <value>The intervals element.</value>
		[XmlElement("Intervals")]
        public IntervalsElement Intervals { get; set; }

		/// <summary>
		/// Gets or sets the cleanup element.
		/// </summary>
		/// <value>The cleanup element.</value>
		[XmlElement("Cleanup")]
        public CleanupElement Cleanup { get; set; }

        /// <summary>
        /// Gets or sets the Use Client Certificate element.
        /// </summary>
        /// <value>The use client certificate element.</value>
		[XmlElement("UseClientCertificate")]
        public bool UseClientCertificate { get; set; }

        /// <summary>
        /// Gets or sets the Client Certificate Name element.
        /// </summary>
        /// <value>The client certificate name element.</value>
		[XmlElement("CertificateName")]
        public string CertificateName { get; set; }

        /// <summary>
        /// Gets or sets extra allowed printer ports.
        /// </summary>
        /// <value>The extra allowed printer ports element.</value>
        [XmlElement("ExtraAllowedPrinterPorts")]
        public ExtraAllowedPrinterPortsElement ExtraAllowedPrinterPorts { get; set; }
    }
}
