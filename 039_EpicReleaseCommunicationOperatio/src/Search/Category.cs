using System;
using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.Search
{
    /// <summary>
    /// A single category value
    /// </summary>
    [Serializable]
    [DataContract]
    public class Category
    {
        /// <summary>
        /// The category title
        /// </summary>
        [DataMember]
        public string Title { get; set; }

        /// <summary>
        /// The category number
        /// </summary>
        [DataMember]
        public string Number { get; set; }

        /// <summary>
        /// The category abbreviation
        /// </summary>
        [DataMember]
        public string Abbr { get; set; }

        /// <summary>
        /// The comment associated with the category
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Comment { get; set; }
    }
}
