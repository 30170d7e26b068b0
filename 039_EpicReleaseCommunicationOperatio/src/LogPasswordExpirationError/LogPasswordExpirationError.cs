/*
 * Logs a password-expiration error to the operational database. It builds a request from the host
 * name, the days left and the user type, then runs a named command asynchronously on the caller's
 * connection. A false result from ExecuteAsync becomes a generic Exception.
 */
using System;
using System.Threading.Tasks;

namespace Epic.Release.Communication.OperationalDatabase.LogPasswordExpirationError
{
    public class LogPasswordExpirationError : ILogPasswordExpirationError
    {
        private const string CommandName = "Epic.Release.Communication.OperationalDatabase.ECF.LogPasswordExpirationError";

        public async Task LogErrorAsync(IOdbConnection connection, string hostname, int expirationDays, string userType)
        {
            var cmd = connection.CreateCommand<LogPasswordExpirationErrorRequest, LogPasswordExpirationErrorResponse>(CommandName);
            cmd.Request = new LogPasswordExpirationErrorRequest()
            {
                Hostname = hostname,
                ExpirationDays = expirationDays,
                EmpUsername = "for " + userType,
                EmpType = userType,
            };
            
            // Only a false return counts as failure here; exceptions thrown by the command
            // propagate to the caller.
            bool success = await cmd.ExecuteAsync();
            if (!success) 
            {
                throw new Exception("An unexpected error occurred when executing a command on the operational database");
            }
        }
    }
}
