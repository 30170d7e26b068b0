using System;
using System.Linq;

namespace Epic.Release.Service
{
    /// <summary>
    /// Account names as the service manager reports a service's logon account.
    /// </summary>
    public static class ServiceUserHelper
    {
        /// <summary>
        /// The accounts Windows provides for services, which have no password.
        /// </summary>
        private static readonly string[] BuiltInAccounts =
        {
            "LocalSystem", ".\\LocalSystem", "NT AUTHORITY\\SYSTEM", "NT AUTHORITY\\LocalService", "NT AUTHORITY\\NetworkService",
        };

        /// <summary>
        /// Whether the account is one of the built-in service accounts (empty meaning LocalSystem).
        /// </summary>
        public static bool IsBuiltInAccount(string username)
        {
            return string.IsNullOrWhiteSpace(username)
                || BuiltInAccounts.Contains(username.Trim(), StringComparer.OrdinalIgnoreCase);
        }
    }
}
