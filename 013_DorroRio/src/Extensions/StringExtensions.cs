namespace DorroRio.Extensions
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// String extension methods.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Turns an invariant .NET number string into M's canonical number form: no exponent, no
        /// leading zero before the decimal point, no trailing zeros after it and no trailing
        /// point. For example "0.50" gives ".5", "-0.25" gives "-.25", "1E+21" gives
        /// "1000000000000000000000" and "-0" gives "0".
        /// </summary>
        public static string ToMNumericString(this string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            decimal number;
            string text = value;
            if ((value.IndexOf('E') >= 0 || value.IndexOf('e') >= 0)
                && decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                text = number.ToString(CultureInfo.InvariantCulture);
            }
            else if (value.IndexOf('E') >= 0 || value.IndexOf('e') >= 0)
            {
                text = ExpandExponent(value);
            }

            var negative = text.StartsWith("-", StringComparison.Ordinal);
            if (negative)
            {
                text = text.Substring(1);
            }

            var point = text.IndexOf('.');
            if (point >= 0)
            {
                text = text.TrimEnd('0');
                if (text.EndsWith(".", StringComparison.Ordinal))
                {
                    text = text.Substring(0, text.Length - 1);
                }
            }

            text = text.TrimStart('0');
            if (text.Length == 0)
            {
                return "0";
            }

            return negative ? "-" + text : text;
        }

        /// <summary>
        /// Removes punctuation and white space, keeping letters, digits and symbols. For example
        /// "(999) 999-9999" gives "9999999999".
        /// </summary>
        public static string RemovePunctuation(this string value)
        {
            if (value == null)
            {
                return null;
            }

            return new string(value.Where(c => !char.IsPunctuation(c) && !char.IsWhiteSpace(c)).ToArray());
        }

        /// <summary>
        /// M's "follows" (]) operator: whether the string comes after the other in character code
        /// order. For example "b" follows "a", "a" follows "" and "ab" follows "a".
        /// </summary>
        public static bool Follows(this string value, string other)
        {
            return string.CompareOrdinal(value ?? string.Empty, other ?? string.Empty) > 0;
        }

        /// <summary>
        /// M's $PIECE: the piece number <paramref name="piece"/> (counted from 1) of the string
        /// split at <paramref name="delimiter"/>, or "" when there are fewer pieces. For example
        /// "a^b^c".Piece("^", 2) gives "b".
        /// </summary>
        public static string Piece(this string value, string delimiter, int piece)
        {
            if (string.IsNullOrEmpty(value) || piece < 1)
            {
                return string.Empty;
            }

            if (string.IsNullOrEmpty(delimiter))
            {
                return piece == 1 ? value : string.Empty;
            }

            var pieces = value.Split(new[] { delimiter }, StringSplitOptions.None);
            return piece <= pieces.Length ? pieces[piece - 1] : string.Empty;
        }

        /// <summary>
        /// M's $PIECE with a one-character delimiter.
        /// </summary>
        public static string Piece(this string value, char delimiter, int piece)
        {
            return value.Piece(delimiter.ToString(), piece);
        }

        private static string ExpandExponent(string value)
        {
            // Beyond decimal's range: move the point by the exponent by hand.
            var e = value.IndexOfAny(new[] { 'E', 'e' });
            var exponent = int.Parse(value.Substring(e + 1), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
            var mantissa = value.Substring(0, e);
            var negative = mantissa.StartsWith("-", StringComparison.Ordinal);
            if (negative)
            {
                mantissa = mantissa.Substring(1);
            }

            var point = mantissa.IndexOf('.');
            var digits = point < 0 ? mantissa : mantissa.Remove(point, 1);
            var pointAt = (point < 0 ? mantissa.Length : point) + exponent;
            var sb = new StringBuilder(digits);
            if (pointAt <= 0)
            {
                sb.Insert(0, new string('0', -pointAt + 1));
                pointAt = 1;
            }
            else if (pointAt > sb.Length)
            {
                sb.Append('0', pointAt - sb.Length);
            }

            if (pointAt < sb.Length)
            {
                sb.Insert(pointAt, '.');
            }

            return (negative ? "-" : string.Empty) + sb;
        }
    }
}
