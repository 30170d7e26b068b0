using System.IO;

namespace DorroRio.Serialization
{
    /// <summary>
    /// A type map that can be stored with the serialized bytes it keys, so they can be read in
    /// another process (see EpicBinaryFormatter.ObjectToSessionStorableBytes).
    /// </summary>
    public interface ISerializableTypeMap : ITypeMap
    {
        /// <summary>Writes the map's types and keys to the stream.</summary>
        void WriteToStream(Stream stream);

        /// <summary>Reads types and keys written by <see cref="WriteToStream"/>.</summary>
        void ReadFromStream(Stream stream);
    }
}
