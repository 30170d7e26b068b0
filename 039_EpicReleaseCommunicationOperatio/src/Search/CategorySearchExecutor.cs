using System;
using System.Collections.Generic;
using System.Linq;


namespace Epic.Release.Communication.OperationalDatabase.Search
{
    /// <summary>
    /// Given a Connection, performs Category Searches
    /// </summary>
    public class CategorySearchExecutor
    {
        /// <summary>
        /// These command names are sent to the database as they are. The second one continues a
        /// search started with the first.
        /// </summary>
        private const string _categorySearchCommandName = "DorroRio.Database.Search.CategorySearch";
        private const string _categorySearchMoreCommandName = "DorroRio.Database.Search.CategorySearchMore";

        private readonly IOdbConnection _connection;

        /// <summary>
        /// Constructs a new instance of <see cref="CategorySearchExecutor"/>
        /// </summary>
        /// <param name="connection">The active connection to use when communicating with the database</param>
        public CategorySearchExecutor(IOdbConnection connection)
        {
            if (connection == null)
            {
                throw new ArgumentNullException();
            }

            _connection = connection;
        }

        /// <summary>
        /// Returns all of the categories associated with the given ini and item
        /// </summary>
        /// <param name="ini">The ini identifier</param>
        /// <param name="item">The item identifier</param>
        /// <returns>An enumerable of all of the categories matching the specified ini and item</returns>
        public IReadOnlyDictionary<string, string> GetIndexedCategoryValues(string ini, string item)
        {
            var result = new Dictionary<string, string>();
            // At most 1000 categories are requested per fetch, and paging continues until a short
            // page is returned.
            foreach (var category in GetCategories(ini, item, 1000))
            {
                // Dictionary.Add throws ArgumentException if two categories share a Number.
                result.Add(category.Number, category.Title);
            }
            return result;
        }

        /// <summary>
        /// Returns all of the category abbreviations associated with the given ini and item
        /// </summary>
        /// <param name="ini">The ini identifier</param>
        /// <param name="item">The item identifier</param>
        /// <returns>An enumerable of all of the categories matching the specified ini and item</returns>
        public IEnumerable<string> GetCategoryAbbreviations(string ini, string item)
        {
            var result = new List<string>();
            foreach (var category in GetCategories(ini, item, 1000))
            {
                // Abbreviations are not deduplicated, so the same abbreviation can appear more
                // than once.
                result.Add(category.Abbr);
            }
            return result;
        }
        
        /// <summary>
        /// Returns all of the categories associated with the given ini and item
        /// </summary>
        /// <param name="ini">The ini identifier</param>
        /// <param name="item">The item identifier</param>
        /// <param name="maxReturn">The highest number of categories to return. Cannot be higher than 1000.</param>
        /// <returns>An enumerable of all of the categories matching the specified ini and item</returns>
        public IEnumerable<Category> GetCategories(string ini, string item, int maxReturn)
        {

            // Values above 1000 are clamped. For example, 5000 becomes 1000 per fetch.
            if (maxReturn > 1000)
            {
                maxReturn = 1000;
            }

            // Category does not override Equals, so this set compares by reference. Its
            // enumeration order is not guaranteed to match the order of the responses.
            var result = new HashSet<Category>();

            var categorySearchRequest = new CategorySearchRequest
            {
                Database = ini,
                Item = item,
                NumberPerFetch = maxReturn
            };

            var categorySearchResponse = SearchCategories(categorySearchRequest);
            foreach (var category in categorySearchResponse.Categories)
            {
                result.Add(category.Category);
            }

            // A full page means more results may remain. For example, with maxReturn 1000, pages
            // of 1000, 1000 and 237 need three calls and yield 2237 categories. A page of exactly
            // 1000 that happens to be the last one costs one extra call that returns fewer items.
            while (categorySearchResponse.Categories.Count == maxReturn)
            {
                // TempGlobal from the previous response tells the server where to continue.
                // Without it, the follow-up call cannot resume the search.
                categorySearchRequest.TempGlobal = categorySearchResponse.TempGlobal;
                categorySearchResponse = SearchMoreCategories(categorySearchRequest);

                foreach (var category in categorySearchResponse.Categories)
                {
                    result.Add(category.Category);
                }
            }

            return result;
        }

        /// <summary>
        /// Get a specific category in the specified database for the specified category
        /// </summary>
        /// <param name="ini">Dataset IEN to perform a category lookup against</param>
        /// <param name="item">Item # for the field to perform lookup against</param>
        /// <param name="searchText">The category title to lookup</param>
        /// <returns>The category with the specified category title (if found)</returns>
        public Category GetSpecificCategory(string ini, string item, string searchText)
        {
            var request = new CategorySearchRequest()
            {
                Database = ini,
                Item = item,
                NumberPerFetch = 1,
                SearchText = searchText,
            };
            // Only one result is requested, so the first category the search returns is the one
            // used.
            var result = SearchCategories(request);
            var catSearchResult = result.Categories.FirstOrDefault();
            // Returns null when nothing matches.
            return catSearchResult?.Category;
        }

        /// <summary>
        /// Perform a dataset wide category search in the specified dataset and item for the specified search text.
        /// </summary>
        /// <param name="ini">Dataset IEN to perform a category search against</param>
        /// <param name="item">Item # for the field to perform search against</param>
        /// <param name="searchText">The prefix to use when searching for categories</param>
        /// <param name="maxResults">Maximum categories to return</param>
        public IEnumerable<Category> SearchCategories(string ini, string item, string searchText, int maxResults)
        {
            var request = new CategorySearchRequest()
            {
                Database = ini,
                Item = item,
                NumberPerFetch = maxResults,
                SearchText = searchText,
            };
            var result = SearchCategories(request);
            // The Select is deferred, but the response is already fetched, so enumerating it again
            // does not query the database again.
            return result.Categories.Select(resp => resp.Category);
        }
        /// <summary>
        /// Performs a category search using the specified request object
        /// </summary>
        /// <param name="request">Request object containing the request to be sent to the database</param>
        /// <returns>A populated <see cref="CategorySearchResponse"/> object containing the results of the operation</returns>
        private CategorySearchResponse SearchCategories(CategorySearchRequest request)
        {
            // A new command is created for every call, so requests never share command state.
            IOdbCommand<CategorySearchRequest, CategorySearchResponse> command =
                _connection.CreateCommand<CategorySearchRequest, CategorySearchResponse>(_categorySearchCommandName);
            command.Request = request;
            command.Execute();

            return command.Response;
        }


        /// <summary>
        /// Performs a category search using the specified request object, and retrieving more entries than the
        /// standard "CategorySearch" can handle.
        /// </summary>
        /// <param name="request">Request object containing the request to be sent to the database</param>
        /// <returns>A populated <see cref="CategorySearchResponse"/> object containing the results of the operation</returns>
        private CategorySearchResponse SearchMoreCategories(CategorySearchRequest request)
        {
            IOdbCommand<CategorySearchRequest, CategorySearchResponse> command =
                _connection.CreateCommand<CategorySearchRequest, CategorySearchResponse>(_categorySearchMoreCommandName);
            command.Request = request;
            command.Execute();

            return command.Response;
        }
    }
}
