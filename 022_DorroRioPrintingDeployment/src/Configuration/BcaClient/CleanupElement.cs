namespace DorroRio.Printing.Deployment.Configuration.BcaClient
{
    using System;
    using System.Xml.Serialization;
    using DorroRio.Printing.Deployment.Configuration.BcaClient;

    /// <summary>
    /// Represents the BCA cleanup element.
    /// </summary>
    [Serializable]
    public class CleanupElement
    {
        /// <summary>
        /// Defines the <see cref="CleanupElement"/> class.
        /// </summary>
        public CleanupElement()
        {
            // Nothing to see here... 
        }

        /// <summary>
        /// Gets or sets the cleanup interval - in hours.
        /// </summary>
        /// <value>The cleanup interval / hours.</value>
        [XmlElement("CleanupIntervalHours")]
        public int CleanupIntervalHours { get; set; }

        /// <summary>
        /// Gets or sets the cleanup delete hours.
        /// </summary>
        /// <value>The cleanup delete hours.</value>
        [XmlElement("CleanupDeleteHours")]
        public int CleanupDeleteHours { get; set; }

        /// <summary>
        /// Gets or sets the cleanup print status hours.
        /// </summary>
        /// <value>The cleanup print status hours.</value>
        [XmlElement("CleanupPrintStatusHours")]
        public int CleanupPrintStatusHours { get; set; }

        /// <summary>
        /// Gets or sets the remove log days.
        /// </summary>
        /// <value>The cleanup log days.</value>
        [XmlElement("CleanupLogDays")]
        public int CleanupLogDays { get; set; }
    }
}
