namespace DorroRio.Printing.Deployment.Configuration.BcaClient
{
    using System;
    using System.Xml.Serialization;
    using DorroRio.Printing.Deployment.Configuration.BcaClient;

    /// <summary>
    /// Represents the BCA client's in-place "file share."
    /// </summary>
    [Serializable]
    public class DirectoriesElement
    {
        /// <summary>
        /// Instantiates a new <see cref="DirectoriesElement"/> class.
        /// </summary>
        public DirectoriesElement()
        {
            // Nothing to see here...
        }

        /// <summary>
        /// Gets or sets the incoming directory name.
        /// </summary>
        /// <value>The incoming.</value>
        [XmlElement("Incoming")]
        public string Incoming { get; set; }

        /// <summary>
        /// Gets or sets the current directory name.
        /// </summary>
        /// <value>The current.</value>
        [XmlElement("Current")]
        public string Current { get; set; }

        /// <summary>
        /// Gets or sets the failed directory name.
        /// </summary>
        /// <value>The failed.</value>
        [XmlElement("Failed")]
        public string Failed { get; set; }

        /// <summary>
        /// Gets or sets the data directory name.
        /// </summary>
        /// <value>The data.</value>
        [XmlElement("Data")]
        public string Data { get; set; }

        /// <summary>
        /// Gets or sets the log directory name.
        /// </summary>
        /// <value>The log.</value>
        [XmlElement("Log")]
        public string Log { get; set; }
    }
}
