/*
 * A read-only view of credential settings; the nullable HoursToCache separates an unset cache
 * duration from zero, and AlternateDomains cannot be changed through it.
 */
using System.Collections.Generic;

namespace DorroRio.PoolManager.Shared.Distributed.Configuration
{
    public interface ICredentials
    {

        bool CalculatePassword { get; }
        string Domain { get; }        
        int? HoursToCache { get; }
        bool CacheCredentials { get; }
        CredentialMode Mode { get; }        
        string Password { get; }        
        string Username { get; }
        IReadOnlyList<string> AlternateDomains { get; }
    }
}
