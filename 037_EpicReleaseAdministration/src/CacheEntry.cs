/*
 * Holds an optional authorized user id and a remote user id; the one-argument constructor sets
 * both to the same value.
 */
namespace Epic.Release.Administration
{
    public class CacheEntry
    {
        public CacheEntry(int authorizedId) : this(authorizedId, authorizedId)
        {
        }

        public CacheEntry(int? authorizedId, int remoteUserId)
        {
            AuthorizedUserId = authorizedId;
            RemoteUserId = remoteUserId;
        }

        public int? AuthorizedUserId { get; set; }

        public int RemoteUserId { get; set; }
    }
}
