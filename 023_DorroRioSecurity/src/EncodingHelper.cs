/*
 * Returns the Encoding for a numeric code page through Encoding.GetEncoding.
 */
using System.Text;

namespace DorroRio.Security
{
    public static class EncodingHelper
	{

		public static Encoding GetEncoding(int codepage)
		{
			return Encoding.GetEncoding(codepage);
		}
	}
}
