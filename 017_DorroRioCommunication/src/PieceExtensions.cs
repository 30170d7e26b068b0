// The M-style string helpers the connection and result code call (EcfConnection's TLS handling, ResultList.NextPiece);
// Piece is 013's StringExtensions.
using System;

namespace DorroRio.Communication
{
    internal static class PieceExtensions
    {
        /// <summary>
        /// The piece that starts at the cursor, moving the cursor past the next delimiter; at the last piece the cursor
        /// becomes -1, and a cursor of -1 gives null.
        /// </summary>
        internal static string NextPiece(this string value, string delimiter, ref int startIndex)
        {
            if (value == null || startIndex < 0 || startIndex > value.Length)
            {
                startIndex = -1;
                return null;
            }

            int end = string.IsNullOrEmpty(delimiter) ? -1 : value.IndexOf(delimiter, startIndex, StringComparison.Ordinal);
            if (end == -1)
            {
                string last = value.Substring(startIndex);
                startIndex = -1;
                return last;
            }

            string piece = value.Substring(startIndex, end - startIndex);
            startIndex = end + delimiter.Length;
            return piece;
        }

        /// <summary>A boolean as the server writes it: "1" or "0".</summary>
        internal static string ToMBoolString(this bool value)
        {
            return value ? "1" : "0";
        }
    }
}
