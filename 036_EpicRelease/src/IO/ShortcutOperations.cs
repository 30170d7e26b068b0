using System;
using System.IO;
using System.Text;

namespace Epic.Release.IO
{
    /// <summary>A shell shortcut (.lnk) file: what it starts, with which arguments and icon, and its comment.</summary>
    public interface IShortcut
    {
        string TargetPath { get; set; }

        string Arguments { get; set; }

        /// <summary>"path,index", as the shell reports it (",0" when no icon is set).</summary>
        string IconLocation { get; set; }

        string Description { get; set; }

        void Save();
    }

    public interface IShortcutOperations
    {
        /// <summary>The shortcut at path: read when the file exists, else a new one that Save writes there.</summary>
        IShortcut GetShortcut(string path);
    }

    /// <summary>Reads and writes shell link files (the documented Shell Link binary format) itself.</summary>
    public class ShortcutOperations : IShortcutOperations
    {
        public IShortcut GetShortcut(string path) => new ShellLink(path);

        private sealed class ShellLink : IShortcut
        {
            private const int HeaderSize = 0x4C;
            private const uint HasLinkTargetIdList = 0x1, HasLinkInfo = 0x2, HasName = 0x4, HasRelativePath = 0x8, HasWorkingDir = 0x10,
                HasArgumentsFlag = 0x20, HasIconLocationFlag = 0x40, IsUnicode = 0x80, HasExpString = 0x200;
            private const uint EnvironmentVariableBlock = 0xA0000001;
            private static readonly Guid LinkClsid = new Guid("00021401-0000-0000-C000-000000000046");

            private readonly string _path;
            private string _targetPath = "";
            private string _iconPath = "";
            private int _iconIndex;

            public ShellLink(string path)
            {
                _path = path;
                if (File.Exists(path))
                    Read(File.ReadAllBytes(path));
            }

            public string TargetPath
            {
                get { return _targetPath; }
                set { _targetPath = string.IsNullOrEmpty(value) ? "" : Path.GetFullPath(value); }
            }

            public string Arguments { get; set; } = "";

            public string Description { get; set; } = "";

            public string IconLocation
            {
                get { return _iconPath + "," + _iconIndex; }
                set
                {
                    string location = value ?? "";
                    int comma = location.LastIndexOf(',');
                    if (comma >= 0 && int.TryParse(location.Substring(comma + 1).Trim(), out int index))
                    {
                        _iconPath = location.Substring(0, comma);
                        _iconIndex = index;
                    }
                    else
                    {
                        _iconPath = location;
                        _iconIndex = 0;
                    }
                }
            }

            public void Save()
            {
                using (var stream = new MemoryStream())
                using (var writer = new BinaryWriter(stream))
                {
                    uint flags = IsUnicode | HasExpString;
                    if (Description.Length > 0) flags |= HasName;
                    if (Arguments.Length > 0) flags |= HasArgumentsFlag;
                    if (_iconPath.Length > 0) flags |= HasIconLocationFlag;

                    writer.Write(HeaderSize);
                    writer.Write(LinkClsid.ToByteArray());
                    writer.Write(flags);
                    writer.Write(0u); // file attributes
                    writer.Write(new byte[24]); // creation, access, write times
                    writer.Write(0u); // file size
                    writer.Write(_iconIndex);
                    writer.Write(1u); // SW_SHOWNORMAL
                    writer.Write((ushort)0);
                    writer.Write(new byte[10]);

                    if ((flags & HasName) != 0) WriteString(writer, Description);
                    if ((flags & HasArgumentsFlag) != 0) WriteString(writer, Arguments);
                    if ((flags & HasIconLocationFlag) != 0) WriteString(writer, _iconPath);

                    writer.Write(0x314u);
                    writer.Write(EnvironmentVariableBlock);
                    writer.Write(Fixed(Encoding.Default.GetBytes(_targetPath), 260));
                    writer.Write(Fixed(Encoding.Unicode.GetBytes(_targetPath), 520));
                    writer.Write(0u); // terminal block

                    Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(_path)));
                    File.WriteAllBytes(_path, stream.ToArray());
                }
            }

            private static byte[] Fixed(byte[] bytes, int length)
            {
                var result = new byte[length];
                Array.Copy(bytes, result, Math.Min(bytes.Length, length - 2));
                return result;
            }

            private static void WriteString(BinaryWriter writer, string value)
            {
                writer.Write((ushort)value.Length);
                writer.Write(Encoding.Unicode.GetBytes(value));
            }

            private void Read(byte[] data)
            {
                using (var reader = new BinaryReader(new MemoryStream(data)))
                {
                    if (reader.ReadUInt32() != HeaderSize || new Guid(reader.ReadBytes(16)) != LinkClsid)
                        throw new InvalidDataException(_path + " is not a shell link file.");
                    uint flags = reader.ReadUInt32();
                    reader.ReadBytes(4 + 24 + 4);
                    _iconIndex = reader.ReadInt32();
                    reader.BaseStream.Position = HeaderSize;

                    if ((flags & HasLinkTargetIdList) != 0)
                        reader.BaseStream.Position += reader.ReadUInt16();
                    if ((flags & HasLinkInfo) != 0)
                    {
                        long start = reader.BaseStream.Position;
                        uint size = reader.ReadUInt32();
                        reader.ReadUInt32(); // header size
                        uint infoFlags = reader.ReadUInt32();
                        reader.ReadUInt32(); // volume id offset
                        uint basePathOffset = reader.ReadUInt32();
                        if ((infoFlags & 1) != 0)
                            _targetPath = ReadAnsiZ(data, (int)(start + basePathOffset));
                        reader.BaseStream.Position = start + size;
                    }

                    bool unicode = (flags & IsUnicode) != 0;
                    if ((flags & HasName) != 0) Description = ReadString(reader, unicode);
                    if ((flags & HasRelativePath) != 0) ReadString(reader, unicode);
                    if ((flags & HasWorkingDir) != 0) ReadString(reader, unicode);
                    if ((flags & HasArgumentsFlag) != 0) Arguments = ReadString(reader, unicode);
                    if ((flags & HasIconLocationFlag) != 0) _iconPath = ReadString(reader, unicode);

                    while (reader.BaseStream.Position + 4 <= data.Length)
                    {
                        long start = reader.BaseStream.Position;
                        uint size = reader.ReadUInt32();
                        if (size < 8)
                            break;
                        if (reader.ReadUInt32() == EnvironmentVariableBlock)
                        {
                            reader.ReadBytes(260);
                            string target = Encoding.Unicode.GetString(reader.ReadBytes(520)).TrimEnd('\0');
                            _targetPath = Environment.ExpandEnvironmentVariables(target);
                        }
                        reader.BaseStream.Position = start + size;
                    }
                }
            }

            private static string ReadString(BinaryReader reader, bool unicode)
            {
                int count = reader.ReadUInt16();
                return unicode ? Encoding.Unicode.GetString(reader.ReadBytes(count * 2)) : Encoding.Default.GetString(reader.ReadBytes(count));
            }

            private static string ReadAnsiZ(byte[] data, int offset)
            {
                int end = Array.IndexOf(data, (byte)0, offset);
                return Encoding.Default.GetString(data, offset, (end < 0 ? data.Length : end) - offset);
            }
        }
    }
}
