using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.Search
{
    /// <summary>
    /// Cachable command to fetch a single or set of categories
    /// </summary>
    [Serializable]
    [DataContract]
    public sealed class CategorySearchResponse
    {
        /// <summary>
        /// A collection of the categories matching the search criteria
        /// </summary>
        [DataMember]
        public ObservableCollection<CategorySearchResultItem> Categories { get; set; }

        /// <summary>
        /// True if an enrol search was executed
        /// </summary>
        [DataMember]
        public bool IsEnRolSearch { get; set; }

        /// <summary>
        /// The number of matching items found.
        /// Note: this number may include items that are not returned.
        /// </summary>
        [DataMember]
        public int NumberOfMatches { get; set; }

        /// <summary>
        /// String to be returned to the client in subsequent CategorySearchMore requests
        /// </summary>
        [DataMember]
        public string TempGlobal { get; set; }

        /// <summary>
        /// True if enrol search aborted due to too many matches
        /// </summary>
        [DataMember]
        public bool EnRolSearchAborted { get; set; }
    }
}
