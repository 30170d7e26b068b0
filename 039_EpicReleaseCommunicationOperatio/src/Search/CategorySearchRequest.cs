using System;
using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.Search
{
    /// <summary>
    /// Cachable command to fetch a single or set of categories
    /// </summary>
    [Serializable]
    [DataContract]
    public class CategorySearchRequest
    {
        /// <summary>
        /// The Ini of the table on which we want to search
        /// </summary>
        [DataMember]
        public string Database { get; set; }

        /// <summary>
        /// Item is: For ACCOUNT table is the category type; for STATUS table is the card type
        /// </summary>
        [DataMember]
        public string Item { get; set; }

        /// <summary>
        ///  Any search string entered by a user.
        /// </summary>
        [DataMember]
        public string SearchText { get; set; }

        /// <summary>
        ///  Any search string entered by a user.
        /// </summary>
        [DataMember]
        public string ExclusionCode { get; set; }

        /// <summary>
        /// String previously passed back to the client with each command
        /// </summary>
        [DataMember]
        public string TempGlobal { get; set; }

        /// <summary>
        /// The maximum number of categories to return in the response
        /// </summary>
        [DataMember]
        public int NumberPerFetch { get; set; }

        /// <summary>
        /// Specifies the sort order of the categories
        /// false = alphanumeric
        /// true = numeric
        /// </summary>
        [DataMember]
        public bool SortByNumber { get; set; }
    }
}
