using System;
using System.Collections.Generic;
using System.Linq;
using DorroRio.Database.Search;
using Epic.Release.Diagnostics;

namespace Epic.Release.Communication.OperationalDatabase.Search
{
    /// <summary>
    /// Provides access to searching Departments
    /// </summary>
    public class DepartmentsSearchExecutor
    {
        private const string DepartmentIni = "DEP";
        private const string IdItem = ".1";


        private readonly OdbConnection _connection;

        /// <summary>
        /// Creates a new instance of the Searcher
        /// </summary>
        /// <param name="connection">A valid and connected connection to the database</param>
        public DepartmentsSearchExecutor(OdbConnection connection)
        {
            // The connection is checked once here and used by every search this instance makes.
            _connection = connection ?? throw new ArgumentNullException(nameof(connection));
        }

        /// <summary>
        /// Finds all departments matching the given string
        /// </summary>
        /// <param name="searchString">Department name to search on</param>
        /// <param name="maxNumber">Maximum number of records to return, 0 denotes "All"</param>
        /// <param name="includeDeleted">Whether or not to include deleted items</param>
        /// <returns>A record list of all the useres matching the given string and filters</returns>
        public List<SimpleDepartment> GetDepartments(string searchString, int maxNumber, bool includeDeleted)
        {
            return GetDepartmentRecords(DepartmentIni, searchString, maxNumber, includeDeleted);
        }

        /// <summary>
        /// Gets the display name of the specified Department
        /// </summary>
        /// <param name="id">The Department IEN to search for</param>
        public string GetDepartmentDisplay(string id)
        {
            // A null or empty id returns null without querying, so the exception in
            // GetDepartmentById is never reached from this path.
            if (!string.IsNullOrEmpty(id))
            {
                var department = GetDepartmentById(id);

                return department?.Title;
            }

            return null;
        }

        private SimpleDepartment GetDepartmentById(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                throw new ArgumentNullException(nameof(id));
            }
            // Any failure is logged and turned into null, so callers cannot tell "not found" apart
            // from "lookup failed".
            try
            {
                // The search runs on the ID item with deleted records included. If more than one
                // record matches, SingleOrDefault throws, and the catch below turns that into
                // null.
                return GetDepartmentRecords(DepartmentIni, id, 1, true, IdItem).SingleOrDefault();
            }
            catch (Exception e)
            {
                ILogger logger = EventLogger.EpicEventLogger("Kuiper");
                logger.WriteWarning("Failed record lookup for department ID " + id + ": " + e);
                return null;
            }
        }

        /// <summary>
        /// Given a search string, searches for departments matching the string, and returns
        /// a record of them in the form of a <see cref="List{SimpleDepartment}"/>containing a
        /// display name and an internal ID parameter.
        /// </summary>
        /// <param name="ini">INI of the table to search on</param>
        /// <param name="searchString">Search criteria</param>
        /// <param name="maxNumber">Maximum number of records to return, 0 denotes "All"</param>
        /// <param name="includeDeleted">Flag determining whether or not deleted records are included in search results</param>
        /// <param name="item">Specific item IEN to search on (optional)</param>
        /// <returns></returns>
        private List<SimpleDepartment> GetDepartmentRecords(string ini, string searchString, int maxNumber, bool includeDeleted, string item = null)
        {
            var records = new List<SimpleDepartment>();

            var criteria = new RecordSearchCriteria(ini);
            if (includeDeleted)
            {
                // Including deleted records widens the search to inactive and both kinds of
                // deleted records. Otherwise the criteria keep their default state.
                criteria.RecordState = 
                  RecordState.Inactive | RecordState.IntentionallyDeleted | RecordState.NotIntentionallyDeleted;
            }

            if (searchString != null)
            {
                criteria.SearchString = searchString;
            }
            // A maxNumber of 0 leaves the criteria's default page size in place. The loop below
            // then fetches every page.
            if (maxNumber != 0)
            { 
                criteria.MaximumRecordsPerFetch = maxNumber;
            }
            // Used for the ID search (see GetDepartmentById)
            if (!string.IsNullOrEmpty(item))
            {
                criteria.Item = item;
            }

            var search = new DorroRio.Database.Search.RecordSearch(criteria, _connection.GetConnection());
            RecordSearchResult results = search.Execute();
            // For a non-zero maxNumber only the first fetch is read. For example, maxNumber 50
            // returns at most 50 departments even if more match.
            if (maxNumber == 0)
            {
                while (results.MoreToFetch)
                {
                    results.Fetch();
                }
            }

            foreach (ResultRecord resultRecord in results)
            {
                SimpleDepartment currentDepartment = new SimpleDepartment
                {
                    InternalId = resultRecord.Id,
                    Title = resultRecord.DisplayName
                };

                records.Add(currentDepartment);
            }

            return records;
        }
    }
}
