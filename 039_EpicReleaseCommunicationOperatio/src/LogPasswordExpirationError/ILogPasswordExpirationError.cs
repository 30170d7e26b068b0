using System.Threading.Tasks;

namespace Epic.Release.Communication.OperationalDatabase.LogPasswordExpirationError
{
    /// <summary>
    /// Interface for a component that logs password expiration expirations in an ECF
    /// </summary>
    public interface ILogPasswordExpirationError
    {
        /// <summary>
        /// Logs a password expiration expiration in an ECF by executing a named command through ODB
        /// </summary>
        /// <param name="connection">ODB connection to execute the Upload command with</param>
        /// <param name="hostname">The hostname of the computer</param>
        /// <param name="expirationDays">Days until restriction enforcement</param>
        /// <param name="userType">Type of user</param>
        Task LogErrorAsync(IOdbConnection connection, string hostname, int expirationDays, string userType);
    }
}
