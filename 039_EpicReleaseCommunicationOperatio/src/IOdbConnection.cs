using DorroRio.Communication;
using System;
using System.Threading;

namespace Epic.Release.Communication.OperationalDatabase
{
    /// <summary>
    /// Defines the interface to be implemented by INTERSYSTEMS Operational Database's odb.NET.
    /// Used to created connections to applications that utilize the ODB connection.
    /// </summary>
    public interface IOdbConnection : IDisposable
    {
        /// <summary>
        /// Instantiates a new Odb connection to the database specified in the
        /// specified OdbEnvironment.  This request expects a ‘Logged Out’ status, no login
        /// credentials and the Connection object must have a ‘NotConnected’ status.
        /// If the ODB connection’s server properties are not defined at connection object instantiation, 
        /// the specified OdbEnvironment argument must provide the instance name and either the hostname
        /// or IP address (not both) so that the server contact information can be initialized.
        /// </summary>
        /// <param name="odbEnvironment">environment to connect to</param>
        void Open(OdbEnvironment odbEnvironment);

        /// <summary>
        /// Authenticates the environment’s connection using the user and password
        /// and sets the connection to read-write. The provided user
        /// will be prompted to change their password if the password either
        /// expires within a day or has expired.
        /// </summary>
        /// <param name="user">Username to log in with</param>
        /// <param name="password">Password to log in with</param>
        void Login(string user, string password);

        /// <summary>
        ///  Attempts to authenticate the user without changing that user's login context.
        /// </summary>
        /// <param name="user">Username to authenticate</param>
        /// <param name="password">Password to authenticate</param>
        /// <param name="errors">Any errors in trying to authenticate</param>
        /// <returns>Returns true if authenticated, false otherwise</returns>
        bool AuthenticateUser(string user, string password, out string errors);

        /// <summary>
        /// Get the number of days remaining until a user's password expires
        /// </summary>
        /// <param name="user">Username to check</param>
        /// <param name="password">Password to check</param>
        /// <param name="cancellationToken">Used to cancel the request.  If cancelled, returns 0</param>
        /// <returns>The number of days until the users password expires based on the system password expiration policy.</returns>
        int GetPasswordExpirationDays(string user, string password, CancellationToken cancellationToken);

        /// <summary>
        /// Construct a command object to be used to call Epic services for the product identified by the connection.
        /// </summary>
        /// <typeparam name="TRequestType">Type of request to expect as input</typeparam>
        /// <typeparam name="TResponseType">Type of response to expect as output</typeparam>
        /// <param name="commandName">Name of the command to execute</param>
        /// <returns>The command object that can be used to execute the command</returns>
        IOdbCommand<TRequestType, TResponseType> CreateCommand<TRequestType, TResponseType>(string commandName);

        /// <summary>
        /// Construct a command object to be used to call Epic services for the product identified by the connection.
        /// </summary>
        /// <typeparam name="TRequestType">Type of request to expect as input</typeparam>
        /// <typeparam name="TResponseType">Type of response to expect as output</typeparam>
        /// <param name="commandName">Name of the command to execute</param>
        /// <param name="useUtc">Whether the odb system should use UTC time zone for requests</param>
        /// <returns>The command object that can be used to execute the command</returns>
        IOdbCommand<TRequestType, TResponseType> CreateCommand<TRequestType, TResponseType>(string commandName, bool useUtc);

        /// <summary>
        /// Construct a command object to be used to call Epic services for the product identified by the connection.
        /// </summary>
        /// <typeparam name="TResponseType">Type of response to expect as output</typeparam>
        /// <param name="commandName">Name of the command to execute</param>
        /// <returns>The command object that can be used to execute the command</returns>
        IOdbCommand<TResponseType> CreateCommand<TResponseType>(string commandName);

        /// <summary>
        /// Construct a command object to be used to call Epic services for the product identified by the connection.
        /// </summary>
        /// <typeparam name="TResponseType">Type of response to expect as output</typeparam>
        /// <param name="commandName">Name of the command to execute</param>
        /// <param name="useUtc">Whether the odb system should use UTC time zone for requests</param>
        /// <returns>The command object that can be used to execute the command</returns>
        IOdbCommand<TResponseType> CreateCommand<TResponseType>(string commandName, bool useUtc);

        /// <summary>
        /// Fetches the underlying odb-wrapped ecf connection from ODB
        /// </summary>
        Connection GetConnection();
    }
}
