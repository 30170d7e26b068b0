namespace DorroRio.Printing.Deployment.Configuration.BcaClient
{
    using System;
    using System.Xml.Serialization;
    using DorroRio.Printing.Deployment.Configuration.BcaClient;

    /// <summary>
    /// Represents the connection string to the database for the legacy and environment tables
    /// </summary>
    [Serializable]
    public class DBConnectionElement
    {
        /// <summary>
        /// Create a new instance of the <see cref="DBConnectionElement"/> class
        /// </summary>
        public DBConnectionElement()
        {            
            // default constructor
        }

        /// <summary>
        /// Name of the Connection string
        /// </summary>
        [XmlAttribute("name")]
        public string Name { get; set; } = "BcaDBConnection";

        /// <summary>
        /// Provides a configuration value for the provider name for use with the System.Data.DbProviderFactory class
        /// </summary>
        [XmlAttribute("providerName")]
        public string ProviderName { get; set; }

        /// <summary>
        /// Provides a configuration value for the connection string.
        /// </summary>
        [XmlAttribute("connectionString")]
        public string ConnectionString { get; set; }
    }
}
