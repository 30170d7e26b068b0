using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.Search
{
    /// <summary>
    /// Individual item in CategorySearchResponse
    /// </summary>
    [DataContract]
    public class CategorySearchResultItem
    {
        /// <summary>
        /// The category that was found from the search.
        /// </summary>
        [DataMember]
        public Category Category { get; internal set; }

        /// <summary>
        /// If this result was returned because the search text matched a contain in its synonym field,
        /// this contains the text from the synonym field that was matched. Otherwise it will be null.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Synonym { get; internal set; }

        /// <summary>
        /// String value used to display a category with its synonym, e.g. "DIAMOND (DIABETIC)". If no synonym
        /// was found in the result, this value is null.)
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Rank { get; internal set; }

        /// <summary>
        /// True if the category contains the flag "Require Comment Input".
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool PromptForComment { get; internal set; }
    }
}
