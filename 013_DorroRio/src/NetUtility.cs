// Socket helpers the connection code calls (DorroRio.Communication's
// EcfNetworkStream, ClientInfo, Connection; the ICU monitor's InterconnectConnection): connect a TCP socket to a host
// or to the first reachable of several addresses.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace DorroRio
{
    public static class NetUtility
    {
        /// <summary>Stands for an address that is not known.</summary>
        public static readonly IPAddress NoneAddress = IPAddress.None;

        public static string GetLocalHostName()
        {
            return Dns.GetHostName();
        }

        public static IPAddress[] ParseIPAddresses(string[] addresses)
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
        public static Socket GetConnectedSocket(string hostName, int port)
        {
            IPAddress[] addresses = IPAddress.TryParse(hostName, out IPAddress ip) ? new[] { ip } : Dns.GetHostAddresses(hostName);
            return GetConnectedSocket(addresses, port);
        }

        /// <exception cref="SocketException">No address accepts the connection</exception>
        public static Socket GetConnectedSocket(IPAddress[] addresses, int port)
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

        public static IPAddress GetLocalIPAddressFromSocket(Socket socket)
        {
            return (socket?.LocalEndPoint as IPEndPoint)?.Address;
        }

        public static IPAddress GetRemoteIPAddressFromSocket(Socket socket)
        {
            return (socket?.RemoteEndPoint as IPEndPoint)?.Address;
        }
    }
}
