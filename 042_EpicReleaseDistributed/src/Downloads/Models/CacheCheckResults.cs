/*
 * Outcome of a cache check: a status plus a message.
 */
namespace Epic.Release.Distributed.Downloads.Models
{
    class CacheCheckResults
    {
        public CacheCheckStatus CheckStatus { get; set; }

        public string ResultMessage { get; set; }
    }
}
