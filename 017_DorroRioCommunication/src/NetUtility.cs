// Socket helpers the connection code calls and no file declares, written from their callers (EcfNetworkStream,
// ClientInfo, Connection): connect a TCP socket to a host or to the first reachable of several addresses.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace DorroRio.Communication
{
    internal static class NetUtility
    {
        /// <summary>Stands for an address that is not known.</summary>
        internal static readonly IPAddress NoneAddress = IPAddress.None;

        internal static string GetLocalHostName()
        {
            return Dns.GetHostName();
        }

        internal static IPAddress[] ParseIPAddresses(string[] addresses)
        {
            var result = new List<IPAddress>();
            foreach (string address in addresses)
            {
                if (IPAddress.TryParse(address.Trim(), out IPAddress ip))
                {
                    result.Add(ip);
                }
            }

            return result.ToArray();
        }

        /// <exception cref="SocketException">No address of the host accepts the connection</exception>
        internal static Socket GetConnectedSocket(string hostName, int port)
        {
            IPAddress[] addresses = IPAddress.TryParse(hostName, out IPAddress ip) ? new[] { ip } : Dns.GetHostAddresses(hostName);
            return GetConnectedSocket(addresses, port);
        }

        /// <exception cref="SocketException">No address accepts the connection</exception>
        internal static Socket GetConnectedSocket(IPAddress[] addresses, int port)
        {
            SocketException last = null;
            foreach (IPAddress address in addresses)
            {
                var socket = new Socket(address.AddressFamily, SocketType.Stream, ProtocolType.Tcp) { NoDelay = true };
                try
                {
                    socket.Connect(address, port);
                    return socket;
                }
                catch (SocketException ex)
                {
                    last = ex;
                    socket.Dispose();
                }
            }

            throw last ?? new SocketException((int)SocketError.HostNotFound);
        }

        internal static IPAddress GetLocalIPAddressFromSocket(Socket socket)
        {
            return (socket?.LocalEndPoint as IPEndPoint)?.Address;
        }

        internal static IPAddress GetRemoteIPAddressFromSocket(Socket socket)
        {
            return (socket?.RemoteEndPoint as IPEndPoint)?.Address;
        }
    }
}
