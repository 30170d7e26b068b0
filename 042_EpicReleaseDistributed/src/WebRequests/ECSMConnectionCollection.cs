using System;
using System.Collections.Generic;
using System.Linq;

namespace Epic.Release.Distributed.WebRequests
{
    /// <summary>
    /// Lists of connections are keyed by (is new, accessibility). Tuple compares by value, so a
    /// freshly built key finds an existing entry.
    /// </summary>
    internal class ECSMConnectionCollection : IDisposable
    {
        /// <summary>
        /// Add the given <paramref name="urls"/> to this collection with the given <paramref name="accessibility"/>.
        /// </summary>
        /// <param name="areNew">'true' if the URL(s) are new with respect to the existing connections, otherwise 'false'.</param>
        /// <param name="accessibility">The desired accessibility.</param>
        /// <param name="authToken">The authorization token (optional). If this is null or whitespace, we won't attempt to authorize these connections when connecting.</param>
        /// <param name="urls">The URLs to connect to using a web request.</param>
        public void Add(bool areNew, UrlAccessibility accessibility, string authToken, IReadOnlyList<Uri> urls)
        {
            var collection = new List<ECSMConnection>();
            foreach (var url in urls)
            {
                collection.Add(new ECSMConnection(url, areNew, authToken));
            }

            // This replaces any list already under this key rather than appending to it. An empty
            // urls list stores an empty entry.
            _connections[new Tuple<bool, UrlAccessibility>(areNew, accessibility)] = collection;
        }

        /// <summary>
        /// Returns the connections associated with this collection.
        /// </summary>
        public IReadOnlyList<ECSMConnection> Get(bool areNew, UrlAccessibility accessibility)
        {
            List<ECSMConnection> urls;
            if (_connections.TryGetValue(new Tuple<bool, UrlAccessibility>(areNew, accessibility), out urls))
            {
                // This is the stored list itself, not a copy, so later changes to the collection
                // show through it.
                return urls;
            }

            return new List<ECSMConnection>(0);
        }

        /// <summary>
        /// Moves any 'new' URLs to where our current URLs are stored for the given <paramref name="accessibility"/>.
        /// </summary>
        public void MoveNewToCurrent(UrlAccessibility accessibility)
        {
            // If no new connections exist for this accessibility, the current list below becomes
            // empty.
            IReadOnlyList<ECSMConnection> connections = Get(true, accessibility);
            foreach (var connection in connections)
            {
                // Each flag is cleared so it agrees with the key these connections move to.
                connection.RepresentsNewUrlSet = false;
            }

            // This overwrites the current list, and the new slot is then reset to empty so no
            // connection sits under both keys.
            _connections[new Tuple<bool, UrlAccessibility>(false, accessibility)] = connections.ToList();
            _connections[new Tuple<bool, UrlAccessibility>(true, accessibility)] = new List<ECSMConnection>(0);
        }

        /// <summary>
        /// Clears whatever 'new' URLs there are for the given <paramref name="accessibility"/>.
        /// </summary>
        public void ClearNewUrls(UrlAccessibility accessibility)
        {
            // Only the list is replaced; the connections it held are left as they are.
            _connections[new Tuple<bool, UrlAccessibility>(true, accessibility)] = new List<ECSMConnection>(0);
        }

        #region IDisposable Support

        private bool _disposed = false; // To detect redundant calls

        /// <summary>
        /// Performs the actual implementation to dispose of resources held by this instance.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;

                if (disposing)
                {
                    if (_connections != null)
                    {
                        // Dispose reaches every connection under every key that is still stored.
                        foreach(var connectionList in _connections.Values)
                        {
                            foreach(var connection in connectionList)
                            {
                                connection.Dispose();
                            }
                        }
                    }
                }
            }
        }

        ~ECSMConnectionCollection()
        {
            Dispose(false);
        }

        // This code is added to correctly implement the disposable pattern.
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        private readonly Dictionary<Tuple<bool, UrlAccessibility>, List<ECSMConnection>> _connections = new Dictionary<Tuple<bool, UrlAccessibility>, List<ECSMConnection>>();
    }
}
