using System.Threading;
using System.Threading.Tasks;

namespace Epic.Release.Communication.OperationalDatabase
{
    /// <summary>
    /// Represents a factory that can be implemented to create and return an ODB connection using specified connection information
    /// and performs the appropriate steps to open a connection to the environment. Will queue the connection to Dispose once the
    /// connection has been used up the configured number of times.
    /// </summary>
    public interface IOdbConnectionFactory
    {
        /// <summary>
        /// Creates and returns an <see cref="IOdbConnection"/> for the specified <paramref name="environment"/>,
        /// and performs the appropriate steps to Open the connection. Will queue the connection to Dispose once the
        /// connection has been used up the configured number of times.
        /// </summary>
        /// <param name="environment">The <see cref="OdbEnvironment"/> to open a connection to.</param>
        /// <param name="token">Used to cancel the initial connection request.</param>
        /// <returns>An awaitable <see cref="IOdbConnection"/> that has been opened via a call to <see cref="IOdbConnection.Open"/>.</returns>
        Task<IOdbConnection> CreateAsync(OdbEnvironment environment, CancellationToken token);

        /// <summary>
        /// Creates and returns an <see cref="IOdbConnection"/> for the specified <paramref name="environment"/>,
        /// and performs the appropriate steps to Open the connection. Will queue the connection to Dispose once the
        /// connection has been used up the configured number of times.
        /// </summary>
        /// <param name="environment">The <see cref="OdbEnvironment"/> to open a connection to.</param>
        /// <param name="secondTimeout"> Number of seconds to wait for a response.  Connection will timeout if no response within this time.</param>
        /// <param name="token">Used to cancel the initial connection request.</param>
        /// <returns>An awaitable <see cref="IOdbConnection"/> that has been opened via a call to <see cref="IOdbConnection.Open"/>.</returns>
        Task<IOdbConnection> CreateAsync(OdbEnvironment environment, int secondTimeout, CancellationToken token);

        /// <summary>
        /// Creates and returns an <see cref="IOdbConnection"/> for the specified <paramref name="environment"/>,
        /// and performs the appropriate steps to Open the connection. Will queue the connection to Dispose once the
        /// connection has been used up the configured number of times.
        /// </summary>
        /// <param name="environment">The <see cref="OdbEnvironment"/> to open a connection to.</param>
        /// <returns>An <see cref="IOdbConnection"/> that has been opened via a call to <see cref="IOdbConnection.Open"/>.</returns>
        IOdbConnection Create(OdbEnvironment environment);
    }
}
