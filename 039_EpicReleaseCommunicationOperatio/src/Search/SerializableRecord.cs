using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.Search
{
    /// <summary>
    /// A serializable object containing some data from a ResultRecord
    /// </summary>
    [DataContract]
    public class SerializableRecord
    {

        /// <summary>
        /// Gets or sets the Internal ID of this record.
        /// </summary>
        [DataMember]
        public string InternalId { get; set; }

        /// <summary>
        /// Gets or sets the Display Name of this record.
        /// </summary>
        [DataMember]
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets the database ini number of this record.
        /// </summary>
        [DataMember]
        public string Database { get; set; }
        /// <summary>
        /// Gets or sets the external ID of this record.
        /// </summary>
        [DataMember]
        public string ExternalId { get; set; }

        /// <summary>
        /// Gets or sets the comment associated with the record
        /// </summary>
        [DataMember]
        public string Comment { get; set; }
    }
}
