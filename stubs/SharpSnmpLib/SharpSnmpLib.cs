// Stand-in for SharpSnmpLib (Lextm.SharpSnmpLib, not served): only the members the monitoring
// alert engine calls. It encodes an SNMP v2c trap (BER) and sends it over UDP, as the library does.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Lextm.SharpSnmpLib
{
    public enum VersionCode
    {
        V1 = 0,
        V2 = 1,
        V3 = 3
    }

    /// <summary>An SNMP value that knows its BER encoding.</summary>
    public interface ISnmpData
    {
        byte[] ToBytes();
    }

    internal static class Ber
    {
        internal static byte[] Tlv(byte tag, byte[] content)
        {
            var stream = new MemoryStream();
            stream.WriteByte(tag);
            int length = content.Length;
            if (length < 0x80)
            {
                stream.WriteByte((byte)length);
            }
            else
            {
                var lengthBytes = new List<byte>();
                for (int rest = length; rest > 0; rest >>= 8)
                {
                    lengthBytes.Insert(0, (byte)(rest & 0xFF));
                }
                stream.WriteByte((byte)(0x80 | lengthBytes.Count));
                stream.Write(lengthBytes.ToArray(), 0, lengthBytes.Count);
            }
            stream.Write(content, 0, content.Length);
            return stream.ToArray();
        }

        internal static byte[] Integer(long value)
        {
            var bytes = new List<byte>();
            do
            {
                bytes.Insert(0, (byte)(value & 0xFF));
                value >>= 8;
            }
            while (value != 0 && value != -1);
            // keep the sign bit right
            if (value == 0 && (bytes[0] & 0x80) != 0) bytes.Insert(0, 0);
            if (value == -1 && (bytes[0] & 0x80) == 0) bytes.Insert(0, 0xFF);
            return bytes.ToArray();
        }

        internal static byte[] Sequence(byte tag, IEnumerable<byte[]> parts)
        {
            return Tlv(tag, parts.SelectMany(p => p).ToArray());
        }
    }

    public sealed class Integer32 : ISnmpData
    {
        private readonly int _value;

        public Integer32(int value)
        {
            _value = value;
        }

        public byte[] ToBytes() => Ber.Tlv(0x02, Ber.Integer(_value));

        public override string ToString() => _value.ToString();
    }

    public sealed class OctetString : ISnmpData
    {
        private readonly byte[] _raw;

        public OctetString(string content)
        {
            _raw = Encoding.UTF8.GetBytes(content ?? string.Empty);
        }

        public byte[] ToBytes() => Ber.Tlv(0x04, _raw);

        public override string ToString() => Encoding.UTF8.GetString(_raw);
    }

    public sealed class ObjectIdentifier : ISnmpData
    {
        private readonly uint[] _ids;

        public ObjectIdentifier(string text)
        {
            _ids = text.Split('.').Select(uint.Parse).ToArray();
        }

        public byte[] ToBytes()
        {
            var content = new List<byte> { (byte)(_ids[0] * 40 + _ids[1]) };
            foreach (var id in _ids.Skip(2))
            {
                var chunk = new List<byte> { (byte)(id & 0x7F) };
                for (uint rest = id >> 7; rest > 0; rest >>= 7)
                {
                    chunk.Insert(0, (byte)(0x80 | (rest & 0x7F)));
                }
                content.AddRange(chunk);
            }
            return Ber.Tlv(0x06, content.ToArray());
        }

        public override string ToString() => string.Join(".", _ids);
    }

    public sealed class Variable
    {
        public Variable(ObjectIdentifier id, ISnmpData data)
        {
            Id = id;
            Data = data;
        }

        public ObjectIdentifier Id { get; }

        public ISnmpData Data { get; }

        internal byte[] ToBytes() => Ber.Sequence(0x30, new[] { Id.ToBytes(), Data.ToBytes() });
    }
}

namespace Lextm.SharpSnmpLib.Messaging
{
    public static class Messenger
    {
        private static readonly ObjectIdentifier SysUpTime = new ObjectIdentifier("1.3.6.1.2.1.1.3.0");
        private static readonly ObjectIdentifier SnmpTrapOid = new ObjectIdentifier("1.3.6.1.6.3.1.1.4.1.0");

        /// <summary>
        /// Sends an SNMP v2c trap: sysUpTime and snmpTrapOID first, then the variables.
        /// </summary>
        public static void SendTrapV2(int requestId, VersionCode version, IPEndPoint receiver, OctetString community, ObjectIdentifier enterprise, uint timestamp, IList<Variable> variables)
        {
            var bindings = new List<byte[]>
            {
                Ber.Sequence(0x30, new[] { SysUpTime.ToBytes(), Ber.Tlv(0x43, Ber.Integer(timestamp)) }),
                Ber.Sequence(0x30, new[] { SnmpTrapOid.ToBytes(), enterprise.ToBytes() }),
            };
            bindings.AddRange(variables.Select(v => v.ToBytes()));
            var pdu = Ber.Sequence(0xA7, new[]
            {
                Ber.Tlv(0x02, Ber.Integer(requestId)),
                Ber.Tlv(0x02, Ber.Integer(0)),
                Ber.Tlv(0x02, Ber.Integer(0)),
                Ber.Sequence(0x30, bindings),
            });
            var message = Ber.Sequence(0x30, new[] { Ber.Tlv(0x02, Ber.Integer((int)version)), community.ToBytes(), pdu });
            using (var udp = new UdpClient(receiver.AddressFamily))
            {
                udp.Send(message, message.Length, receiver);
            }
        }
    }
}
