using System.Text;

namespace Epic.Release.Data
{
    /// <summary>
    /// Strings to and from their UTF-16 (Unicode) bytes, so that text in any language survives.
    /// </summary>
    public class StringUnicodeByteConverter : ITypeConverter<string, byte[]>
    {
        public byte[] ConvertTo(string value) => Encoding.Unicode.GetBytes(value);

        public string ConvertFrom(byte[] value) => Encoding.Unicode.GetString(value);
    }
}
