namespace DorroRio.Printing.Deployment.Configuration.BcaClient
{
    using System;
    using System.Xml.Serialization;
    using DorroRio.Printing.Deployment.Configuration.BcaClient;

    /// <summary>
    /// Represents the connection strings
    /// </summary>
    [Serializable]
    [XmlRoot("connectionStrings")]
    public class BcaConnectionStringsConfig
    {
        /// <summary>
        /// Defines the connection strings
        /// </summary>
        public BcaConnectionStringsConfig()
        {           
            // Created here so the single "add" element is always present. Its name defaults to
            // "BcaDBConnection".
            BcaDBConnection = new DBConnectionElement();
        }

        /// <summary>
        /// Defines the BCA DB connection
        /// </summary>
        [XmlElement("add")]
        public DBConnectionElement BcaDBConnection { get; set; }
    }
}
