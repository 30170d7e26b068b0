using System.Text;

namespace DorroRio.Extensions
{
    /// <summary>
    /// Extensions related to <c>System.Text.EnodingHelper</c>.
    /// </summary>
    public static class EncodingHelper
    {
        /// <summary>
        /// Allows an encoding to be returned based on a specified codepage. 
        /// </summary>
        /// <param name="codepage">The codepage of the desired encoding</param>
        /// <returns>An <c>Encoding</c> for the specified codepage.</returns>
        public static Encoding GetEncoding(int codepage)
        {
            // This passes straight through to Encoding.GetEncoding, which throws for codepages it
            // does not know.
            return Encoding.GetEncoding(codepage);
        }
    }
}
