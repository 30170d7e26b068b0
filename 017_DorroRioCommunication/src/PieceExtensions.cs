// The M-style string helpers the connection and result code call on strings and booleans and no part defines,
// written from their callers (EcfConnection's pause and TLS handling, ResultList.NextPiece).
using System;

namespace DorroRio.Communication
{
    internal static class PieceExtensions
    {
        /// <summary>The 1-based piece of the text between delimiters, as M's $PIECE: "a^b".Piece("^", 2) is "b"; empty when there are fewer pieces.</summary>
        internal static string Piece(this string value, string delimiter, int pieceNumber)
        {
            if (value == null || pieceNumber < 1)
            {
                return string.Empty;
            }

            string[] pieces = value.Split(new[] { delimiter }, StringSplitOptions.None);
            return pieceNumber <= pieces.Length ? pieces[pieceNumber - 1] : string.Empty;
        }

        internal static string Piece(this string value, char delimiter, int pieceNumber)
        {
            return Piece(value, delimiter.ToString(), pieceNumber);
        }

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
