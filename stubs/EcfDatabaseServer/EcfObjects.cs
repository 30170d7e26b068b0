// Stand-in for the system's database server: request and reply bodies that carry nested objects and lists, in the
// record layout DorroRio.Communication's EcfSerializer writes and its EcfConnection reads (property definitions with
// their own and their parent's data store, value records, array elements without names).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace EcfDatabaseServer
{
    /// <summary>One property of a request or reply: a value, named children (an object) or elements (an array or list).</summary>
    public sealed class EcfNode
    {
        public EcfNode(string name = null, string value = null)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }

        public string Value { get; set; }

        public List<EcfNode> Children { get; set; }

        public List<EcfNode> Elements { get; set; }

        /// <summary>Whether the elements are keyed by their names (a dictionary) rather than by their order.</summary>
        public bool Keyed { get; set; }

        /// <summary>An object property with the given children.</summary>
        public static EcfNode Object(string name, params EcfNode[] children)
        {
            return new EcfNode(name) { Children = children.Where(c => c != null).ToList() };
        }

        /// <summary>An array or list property; elements are values or objects.</summary>
        public static EcfNode List(string name, IEnumerable<EcfNode> elements)
        {
            return new EcfNode(name) { Elements = elements.ToList() };
        }

        public static EcfNode Values(string name, IEnumerable<string> values)
        {
            return List(name, values.Select(v => new EcfNode(null, v ?? string.Empty)));
        }

        /// <summary>A dictionary of values: each element's name is its key. (A dictionary of objects goes as an object
        /// whose children are named by their keys.)</summary>
        public static EcfNode Dictionary(string name, IEnumerable<EcfNode> entries)
        {
            return new EcfNode(name) { Elements = entries.ToList(), Keyed = true };
        }

        /// <summary>The child of this name, or null.</summary>
        public EcfNode this[string name]
        {
            get { return Children?.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.Ordinal)); }
        }

        /// <summary>The text of the named child; null when it was not sent.</summary>
        public string Get(string name)
        {
            return this[name]?.Value;
        }

        /// <summary>The elements of the named collection child, empty when it was not sent.</summary>
        public List<EcfNode> Items(string name)
        {
            return this[name]?.Elements ?? new List<EcfNode>();
        }
    }

    public sealed partial class EcfServer
    {
        private sealed partial class Session
        {
            private const int MaximumReplyPacket = 30000;

            /// <summary>The request body as a tree: definitions hang under their parent number (0 is the request itself).</summary>
            private EcfNode ReadObject(Request request)
            {
                if (request.Body != null)
                {
                    return request.Body;
                }

                var root = new EcfNode { Children = new List<EcfNode>() };
                var nodes = new Dictionary<int, EcfNode> { [0] = root };
                foreach (byte[] packet in request.Packets)
                {
                    int pos = 1;
                    while (pos < packet.Length)
                    {
                        byte kind = packet[pos], stores = packet[pos + 1], flags = packet[pos + 2];
                        int number = BitConverter.ToInt32(packet, pos + 3);
                        bool encrypted = (flags & 0x80) != 0;
                        if ((kind & 0x07) == 0x02)
                        {
                            int parentNumber = BitConverter.ToInt32(packet, pos + 7);
                            int parentStore = stores & 0x0F;
                            pos += 11;
                            string name = null;
                            if (parentStore != 1)
                            {
                                int nameLength = packet[pos++];
                                name = Windows1252.GetString(packet, pos, nameLength);
                                pos += nameLength;
                                name = encrypted ? Crypt().Decrypt(name) : name;
                            }

                            // Number 0 marks a null property: nothing of it follows; in a collection it keeps its place.
                            if (number == 0 || !nodes.TryGetValue(parentNumber, out EcfNode parent))
                            {
                                if (number == 0 && nodes.TryGetValue(parentNumber, out parent) && parent.Elements != null)
                                {
                                    parent.Elements.Add(new EcfNode(name));
                                }

                                continue;
                            }

                            var node = new EcfNode(name);
                            if ((stores >> 4) != 0)
                            {
                                node.Elements = new List<EcfNode>();
                            }
                            else if ((flags & 0x20) != 0)
                            {
                                node.Children = new List<EcfNode>();
                            }

                            nodes[number] = node;
                            if (parent.Elements != null)
                            {
                                parent.Elements.Add(node);
                            }
                            else
                            {
                                parent.Children.Add(node);
                            }
                        }
                        else
                        {
                            int store = stores >> 4;
                            pos += 7;
                            string key = null;
                            if (store == 3)
                            {
                                key = Windows1252.GetString(packet, pos + 1, packet[pos]);
                                pos += 1 + packet[pos];
                            }

                            int length = packet[pos] | (packet[pos + 1] << 8);
                            string text = Windows1252.GetString(packet, pos + 2, length);
                            pos += 2 + length;
                            text = encrypted && text.Length > 0 ? Crypt().Decrypt(text) : text;
                            if (!nodes.TryGetValue(number, out EcfNode node))
                            {
                                continue;
                            }

                            if (store == 0)
                            {
                                node.Value += text;
                            }
                            else if ((flags & 0x40) != 0 && node.Elements.Count > 0)
                            {
                                // A continuation of the element before it.
                                node.Elements[node.Elements.Count - 1].Value += text;
                            }
                            else
                            {
                                node.Elements.Add(new EcfNode(key, text));
                            }
                        }
                    }
                }

                return root;
            }

            /// <summary>
            /// A reply with nested objects and lists: one definition a property (its store in the high nibble, its
            /// parent's in the low one; no name under an array), value records right after their definition, and
            /// the elements of value lists as array records of the list's number.
            /// </summary>
            private void WriteObject(IEnumerable<EcfNode> properties)
            {
                var records = new MemoryStream();
                int id = 0;
                foreach (EcfNode property in properties)
                {
                    WriteNode(records, property, 0, 0, ref id);
                }

                if (records.Length > 0)
                {
                    WritePacket((byte)'L', records.ToArray());
                }

                WritePacket((byte)'F', new byte[0]);
                _stream.Write(new byte[4], 0, 4);
                _stream.Flush();
            }

            private void WriteNode(MemoryStream records, EcfNode node, int parentId, int parentStore, ref int id)
            {
                if (records.Length > MaximumReplyPacket)
                {
                    WritePacket((byte)'L', records.ToArray());
                    records.SetLength(0);
                }

                int nodeId = ++id;
                byte flags = (byte)(_encryptReply ? 0x80 : 0x00);
                int store = node.Keyed ? 3 : node.Elements != null ? 1 : 0;
                records.Write(new byte[] { 0x02, (byte)((store << 4) | parentStore), (byte)(node.Children != null ? flags | 0x20 : flags) }, 0, 3);
                records.Write(BitConverter.GetBytes(nodeId), 0, 4);
                records.Write(BitConverter.GetBytes(parentId), 0, 4);
                if (parentStore != 1)
                {
                    byte[] name = Windows1252.GetBytes(_encryptReply ? Crypt().Encrypt(node.Name) : node.Name);
                    records.WriteByte((byte)name.Length);
                    records.Write(name, 0, name.Length);
                }

                if (node.Elements != null)
                {
                    foreach (EcfNode element in node.Elements)
                    {
                        if (element.Children == null && element.Elements == null)
                        {
                            WriteValue(records, (byte)(store << 4), nodeId, element.Value, store == 3 ? element.Name : null);
                        }
                        else
                        {
                            WriteNode(records, element, nodeId, store, ref id);
                        }
                    }
                }
                else if (node.Children != null)
                {
                    foreach (EcfNode child in node.Children)
                    {
                        WriteNode(records, child, nodeId, 0, ref id);
                    }
                }
                else
                {
                    WriteValue(records, 0x00, nodeId, node.Value);
                }
            }

            private void WriteValue(MemoryStream records, byte store, int id, string value, string key = null)
            {
                value = _encryptReply && !string.IsNullOrEmpty(value) ? Crypt().Encrypt(value) : value ?? string.Empty;
                byte[] bytes = Windows1252.GetBytes(value);
                records.Write(new byte[] { 0x00, store, (byte)(_encryptReply ? 0x80 : 0x00) }, 0, 3);
                records.Write(BitConverter.GetBytes(id), 0, 4);
                if (key != null)
                {
                    byte[] keyBytes = Windows1252.GetBytes(_encryptReply ? Crypt().Encrypt(key) : key);
                    records.WriteByte((byte)keyBytes.Length);
                    records.Write(keyBytes, 0, keyBytes.Length);
                }

                records.Write(Length(bytes.Length), 0, 2);
                records.Write(bytes, 0, bytes.Length);
            }
        }
    }
}
