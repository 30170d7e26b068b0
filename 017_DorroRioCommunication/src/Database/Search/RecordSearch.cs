using System;
using System.Collections;
using System.Collections.Generic;
using DorroRio.Communication;

namespace DorroRio.Database.Search
{
    /// <summary>Which records a search returns besides active ones (a combination; None: active records only).</summary>
    [Flags]
    public enum RecordState
    {
        None = 0,
        Inactive = 1,
        IntentionallyDeleted = 2,
        NotIntentionallyDeleted = 4
    }

    /// <summary>What to look for: the master file (INI), the text, the item it is matched on, and the page size.</summary>
    public class RecordSearchCriteria
    {
        public RecordSearchCriteria(string ini)
        {
            if (string.IsNullOrEmpty(ini))
            {
                throw new ArgumentNullException(nameof(ini));
            }

            Ini = ini;
        }

        public string Ini { get; }

        public string SearchString { get; set; } = string.Empty;

        /// <summary>The item matched against; empty for the record's name.</summary>
        public string Item { get; set; }

        public RecordState RecordState { get; set; }

        public int MaximumRecordsPerFetch { get; set; } = 50;
    }

    /// <summary>One record found: internal id, external id and display name.</summary>
    [DataContract]
    public class ResultRecord
    {
        [DataMember] public string Id { get; set; }

        [DataMember] public string ExternalId { get; set; }

        [DataMember] public string DisplayName { get; set; }
    }

    /// <summary>A record search run on the database server through an ECF connection.</summary>
    public class RecordSearch
    {
        internal const string CommandName = "DorroRio.Database.RecordSearch";

        private readonly RecordSearchCriteria _criteria;
        private readonly Connection _connection;

        public RecordSearch(RecordSearchCriteria criteria, Connection connection)
        {
            _criteria = criteria ?? throw new ArgumentNullException(nameof(criteria));
            _connection = connection ?? throw new ArgumentNullException(nameof(connection));
        }

        /// <summary>Fetches the first page; the result fetches the others.</summary>
        public RecordSearchResult Execute()
        {
            var result = new RecordSearchResult(this);
            result.Fetch();
            return result;
        }

        internal RecordSearchResponse FetchPage(string continueAfter)
        {
            Command command = _connection.CreateCommand(CommandName, typeof(RecordSearchResponse));
            command.Request = new RecordSearchRequest
            {
                Ini = _criteria.Ini,
                SearchString = _criteria.SearchString ?? string.Empty,
                Item = _criteria.Item,
                RecordState = (int)_criteria.RecordState,
                MaximumRecords = _criteria.MaximumRecordsPerFetch,
                ContinueAfter = continueAfter
            };
            command.Execute();
            return (RecordSearchResponse)command.Response;
        }
    }

    /// <summary>The records fetched so far; Fetch adds the next page while MoreToFetch.</summary>
    public class RecordSearchResult : IEnumerable<ResultRecord>
    {
        private readonly RecordSearch _search;
        private readonly List<ResultRecord> _records = new List<ResultRecord>();
        private string _continueAfter;

        internal RecordSearchResult(RecordSearch search)
        {
            _search = search;
            MoreToFetch = true;
        }

        public bool MoreToFetch { get; private set; }

        public void Fetch()
        {
            if (!MoreToFetch)
            {
                return;
            }

            RecordSearchResponse page = _search.FetchPage(_continueAfter);
            if (page.Records != null)
            {
                _records.AddRange(page.Records);
            }

            MoreToFetch = page.MoreToFetch;
            _continueAfter = page.ContinueAfter;
        }

        public IEnumerator<ResultRecord> GetEnumerator()
        {
            return _records.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    [DataContract]
    internal class RecordSearchRequest
    {
        [DataMember] public string Ini { get; set; }

        [DataMember] public string SearchString { get; set; }

        [DataMember] public string Item { get; set; }

        [DataMember] public int RecordState { get; set; }

        [DataMember] public int MaximumRecords { get; set; }

        [DataMember] public string ContinueAfter { get; set; }
    }

    [DataContract]
    internal class RecordSearchResponse
    {
        [DataMember] public List<ResultRecord> Records { get; set; }

        [DataMember] public bool MoreToFetch { get; set; }

        [DataMember] public string ContinueAfter { get; set; }
    }
}
