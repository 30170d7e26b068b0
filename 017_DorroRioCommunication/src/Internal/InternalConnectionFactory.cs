/*
 * Builds the internal connection object that the communication layer talks through. Each of the
 * four overloads passes its arguments straight to the matching EcfConnection constructor, so
 * callers get an InternalConnection without naming the concrete type.
 */
using DorroRio.Communication.Properties;
using DorroRio.Communication.Configuration;

namespace DorroRio.Communication.Internal
{
    class InternalConnectionFactory
    {
        /// <summary>
        /// Overload for callers that hold a behavior configuration name, a connection-sharing flag,
        /// a licensing model and an application name instead of a ConnectionOptions object.
        /// </summary>
        internal static InternalConnection CreateInternalConnection(EnvironmentConfig connectionConfiguration, string behaviorConfiguration, 
            bool connShare, CacheLicensingModel licensingModel, string applicationName)
        {
            bool proxyEnabled = connectionConfiguration.ProxyEnabled;

            return new EcfConnection(connectionConfiguration, behaviorConfiguration, connShare, licensingModel, applicationName);
        }

        internal static InternalConnection CreateInternalConnection(EnvironmentConfig connectionConfiguration, 
            ConnectionOptions connectionOptions)
        {
            bool proxyEnabled = connectionConfiguration.ProxyEnabled;

            return new EcfConnection(connectionConfiguration, connectionOptions);
        }

        /// <summary>
        /// Used when a ClientInfo already describes the connection, so no environment configuration
        /// is needed.
        /// </summary>
        internal static InternalConnection CreateInternalConnection(ClientInfo clientInfo)
        {
            bool proxyEnabled = clientInfo.ProxyEnabled;

            return new EcfConnection(clientInfo);
        }

        internal static InternalConnection CreateInternalConnection(EnvironmentConfig connectionConfiguration, ConnectionOptions connectionOptions, bool isPooled)
        {
            bool proxyEnabled = connectionConfiguration.ProxyEnabled;

            return new EcfConnection(connectionConfiguration, connectionOptions, isPooled);
        }
    }
}
