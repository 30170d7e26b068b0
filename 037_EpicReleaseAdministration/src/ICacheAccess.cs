using System.Security;

namespace Epic.Release.Administration
{
    /// <summary>
    /// Interface for a cache allowing reads and writes
    /// </summary>
    public interface ICacheAccess : ICacheReader
    {
        void Set(CacheEntry entry, SecureString value);
        /// <summary>
        /// RenewAllForUser and ClearAllForUser act on every entry tied to the given authId, not on
        /// a single entry.
        /// </summary>
        void RenewAllForUser(int authId);
        void ClearAllForUser(int authId);
        bool Clear(CacheEntry entry);
        void Cleanup();
    }

    /// <summary>
    /// Interface for a cache allowing only reads.
    /// </summary>
    public interface ICacheReader
    {
        bool Contains(CacheEntry entry);
        SecureString Get(CacheEntry entry);
    }
}
