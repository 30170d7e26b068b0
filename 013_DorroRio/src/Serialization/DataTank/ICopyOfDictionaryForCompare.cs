using System;
using System.Collections;

namespace DorroRio.Serialization.DataTank
{
    /// <summary>
    /// Defines the behavior for a dictionary used for comparisons within the DataTank comparison process.
    /// </summary>
    public interface ICopyOfDictionaryForCompare : IDictionary
    {
        /// <summary>
        /// Gets the dictionary key comparer.
        /// </summary>
        object DictionaryKeyComparer { get; }

        /// <summary>
        /// Determines whether [is equal to] [the specified source dictionary].
        /// </summary>
        /// <param name="sourceDictionary">The source dictionary.</param>
        /// <param name="sourceType">Type of the source.</param>
        /// <param name="callDepth">The call depth.</param>
        /// <param name="checkIfEachItemTypeIsSafeToCopy">If true each item should be check to see if it safe to transfer</param>
        /// <returns>
        /// 	<c>true</c> if [is equal to] [the specified source dictionary]; otherwise, <c>false</c>.
        /// </returns>
        bool IsEqualTo(IDictionary sourceDictionary, Type sourceType, int callDepth, bool checkIfEachItemTypeIsSafeToCopy);
    }
}
