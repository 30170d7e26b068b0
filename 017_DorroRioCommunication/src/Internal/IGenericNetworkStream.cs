// The stream contract INetworkStream extends, implemented by EcfNetworkStream and used by the connection code.
using System;
using System.IO;
using System.Net;

namespace DorroRio.Communication.Internal
{
    internal interface IGenericNetworkStream : IDisposable
    {
        string HostName { get; }

        int Port { get; }

        IPAddress LocalAddress { get; }

        IPAddress RemoteAddress { get; }

        /// <summary>The handshake step under way, for error messages.</summary>
        string ConnectionStep { get; set; }

        bool TransportLayerSecurity { get; set; }

        bool TlsRequireCrl { get; set; }

        bool TlsSkippedCrl { get; }

        bool ViaWirelessProxy { get; }

        DateTime TimeCreated { get; }

        DateTime TimeAddedToPool { get; set; }

        ByteLogger ByteLogger { get; }

        bool Disposed { get; }

        void Close();

        void Write(byte[] buffer, int offset, int length);

        void Write(MemoryStream stream);

        void Read(byte[] buffer, int startOffset, int length, long endTime);

        void Read(MemoryStream stream, int size, long endTime);
    }
}
