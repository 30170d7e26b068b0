using System.Threading;
using System.Threading.Tasks;

namespace Epic.Release.Communication.OperationalDatabase
{
    /// <summary>
    /// An Interface for an IOdbConnection Factory that will also open the odb connection and log in with the given
    /// environment data.
    /// </summary>
    public interface ILoggedInOdbConnectionFactory
    {
        /// <summary>
        /// Creates a connection with the specified OdbEnvironment and returns an open connection with the
        /// Status attribute set to Opened. This request will authenticate the environment's connection using the
        /// user and password supplied within the object parameter of authentication data based upon the type of data.
        /// This method checks for cancel before making a connection request.
        /// </summary>
        /// <param name="config">
        /// </param>
        Task<IOdbConnection> CreateAsync(EnvironmentLoginConnectionData config, CancellationToken token);

        /// <summary>
        /// Creates a connection with the specified OdbEnvironment and returns an open connection with the
        /// Status attribute set to Opened. This request will authenticate the environment's connection using the
        /// user and password supplied within the object parameter of authentication data based upon the type of data.
        /// This method checks for cancel before making a connection request.
        /// </summary>
        /// <param name="config">
        /// </param>
        /// <param name="secondTimeout"> Number of seconds to wait for a response.  Connection will timeout if no response within this time.</param>
        Task<IOdbConnection> CreateAsync(EnvironmentLoginConnectionData config, int secondTimeout, CancellationToken token);

        /// <summary>
        /// Creates a connection with the specified OdbEnvironment and returns an open connection with the
        /// Status attribute set to Opened. This request will authenticate the environment's connection using the
        /// user and password supplied within the object parameter of authentication data based upon the type of data.
        /// </summary>
        /// <param name="config">
        /// </param>
        IOdbConnection Create(EnvironmentLoginConnectionData config);
    }
}
