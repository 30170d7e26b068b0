using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Epic.Release.Distributed.ActionJobs
{
    /// <summary>
    /// Encapsulation for distributed results.
    /// </summary>
    [DataContract]
    public class DistributedResultCollection
    {
        /// <summary>
        /// Results starts as an empty list both here and on deserialization.
        /// </summary>
        public DistributedResultCollection()
        {
            SetDefaults();
        }

        [DataMember]
        public List<DistributedResult> Results { get; set; }

        /// <summary>
        /// Add a result to the collection, while cleaning up any older versions of this action.
        /// </summary>
        /// <param name="result">Individual action result.</param>
        public void Add(DistributedResult result)
        {
            if (result == null)
            {
                throw new ArgumentNullException(nameof(result));
            }

            // Through Add, each ActionId keeps one result, and the newest goes last. For example,
            // adding ids 1, 2, 1 leaves 2 then 1.
            RemoveResultsForSameAction(result.ActionId);
            Results.Add(result);
        }

        /// <summary>
        /// Add all results, while cleaning up any older versions of this action.
        /// </summary>
        /// <param name="results">Action results.</param>
        public void Add(IEnumerable<DistributedResult> results)
        {
            // A null item throws ArgumentNullException, and items before it stay added. A null
            // sequence throws NullReferenceException.
            foreach (var result in results)
            {
                Add(result);
            }
        }

        /// <summary>
        /// Copy any existing results to the new specified collection
        /// </summary>
        /// <param name="col2">New collection of results to update (not reset)</param>
        public void CopyTo(DistributedResultCollection col2)
        {
            if (col2 == null)
            {
                throw new ArgumentNullException(nameof(col2));
            }

            // Copied results replace col2 entries with the same ActionId. col2 keeps its other
            // results.
            col2.Add(Results);
        }

        /// <summary>
        /// Default encapsulated action results.
        /// </summary>
        public static DistributedResultCollection GetDefault()
        {
            return new DistributedResultCollection
            {
                Results = new List<DistributedResult>(),
            };
        }

        /// <summary>
        /// Remove results for the same actionid.
        /// </summary>
        /// <param name="actionId"></param>
        private void RemoveResultsForSameAction(long actionId)
        {
            Results.RemoveAll(x => x.ActionId == actionId);
        }

        /// <summary>
        /// DataContract deserialization skips constructors, so this hook creates the list before
        /// members are read. An absent Results member leaves an empty list.
        /// </summary>
        [OnDeserializing]
        private void SetDefaults(StreamingContext sc)
        {
            SetDefaults();
        }

        private void SetDefaults()
        {
            Results = new List<DistributedResult>();
        }
    }
}
