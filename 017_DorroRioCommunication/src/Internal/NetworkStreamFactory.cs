/*
 * Creates the network stream a connection uses. The public overloads fill missing proxy ports with
 * 0 and a missing certificate name or IP list with empty strings, then all funnel into one private
 * Create. A stream given to SetNetworkStream is shared static state and is returned by every later
 * Create call, whatever arguments are passed, until it is set back to null.
 */
using DorroRio.Communication.Properties;
using System;

namespace DorroRio.Communication.Internal
{
    static class NetworkStreamFactory
    {
        private static INetworkStream _stream;
        
        internal static INetworkStream Create(String hostName, int port, int timeOut)
        {
            return Create(hostName, port, timeOut, 0, 0, "", "");
        }

        internal static INetworkStream Create(String hostName, int port, int timeOut, string certificateServerName)
        {
            return Create(hostName, port, timeOut, 0, 0, certificateServerName, "");
        }

        internal static INetworkStream Create(String hostName, int port, int timeOut, string certificateServerName, string ipAddresses)
        {
            return Create(hostName, port, timeOut, 0, 0, certificateServerName, ipAddresses);
        }

        internal static INetworkStream Create(String hostName, int port, int timeOut, int localProxyPort, int remoteProxyPort)
        {
            return Create(hostName, port, timeOut, localProxyPort, remoteProxyPort, "", "");
        }

        private static INetworkStream Create(String hostName, int port, int timeOut, int localProxyPort, int remoteProxyPort, string certificateServerName, string ipAddresses)
        {
            if(_stream != null)
            {
                return _stream;
            }

            return new EcfNetworkStream(hostName, port, timeOut, localProxyPort, remoteProxyPort, certificateServerName, ipAddresses);
        }

        /// <summary>
        /// Passing null restores creating a new EcfNetworkStream on each call.
        /// </summary>
        internal static void SetNetworkStream(INetworkStream stream)
        {
            _stream = stream;
        }
    }
}
