using System;
using System.Collections.Generic;
using DorroRio.Database.Search;

namespace Epic.Release.Communication.OperationalDatabase.Search
{
    /// <summary>
    /// Provides access to searching Users
    /// </summary>
    public class UserSearchExecutor
    {
        private readonly OdbConnection _connection;

        /// <summary>
        /// Creates a new instance of the Searcher
        /// </summary>
        /// <param name="connection">A valid and connected connection to the database</param>
        public UserSearchExecutor(OdbConnection connection)
        {
            if (connection == null)
            {
                throw new ArgumentNullException(nameof(connection));
            }
            _connection = connection;
        }
        
        /// <summary>
        /// Finds all the records matching the given string
        /// </summary>
        /// <param name="searchString">User name to search on</param>
        /// <param name="maxNumber">Maximum number to return</param>
        /// <returns>A record list of all the users matching the given string</returns>
        public IEnumerable<SerializableRecord> GetUserRecords(string searchString, int maxNumber)
        {
            var records = new List<SerializableRecord>();

            var criteria = new RecordSearchCriteria("EMP");
            // The record state is set explicitly here instead of using the criteria's default.
            criteria.RecordState = RecordState.None;
            criteria.SearchString = searchString;
            // maxNumber is passed straight through. Only the first fetch is read and no further
            // pages are requested, so it is the upper limit on results.
            criteria.MaximumRecordsPerFetch = maxNumber;

            var search = new RecordSearch(criteria, _connection.GetConnection());
            var results = search.Execute();
            foreach (var resultRecord in results)
            {
                SerializableRecord record = new SerializableRecord
                {
                    InternalId = resultRecord.Id,
                    DisplayName = resultRecord.DisplayName,
                    ExternalId = resultRecord.ExternalId
                };
                records.Add(record);
            }

            return records;
        }
    }
}
