namespace DorroRio.Extensions
{
    using System;
    using System.Collections;
    using System.Diagnostics;
    using System.Text;

    /// <summary>
    /// A collection of StringBuilder extension methods.
    /// </summary>
    public static class StringBuilderExtensions
    {
        /// <summary>
        /// Appends the string representation of each non-null item of <paramref name="list"/>,
        /// placing <paramref name="separator"/> between the items.
        /// </summary>
        /// <param name="sb">String Builder</param>
        /// <param name="list">The items to append.</param>
        /// <param name="separator">The separator placed between two items.</param>
        /// <returns>The updated String Builder</returns>
        public static StringBuilder AppendList(
            this StringBuilder sb,
            IEnumerable list,
            string separator)
        {
            // first only flips on a non-null item, so skipped nulls never cause a leading or
            // doubled separator. Example: {null, "a", null, "b"} with "," gives "a,b". A null list
            // throws on foreach.
            bool first = true;
            foreach (var item in list)
            {
                if (item != null)
                {
                    if (first)
                    {
                        first = false;
                    }
                    else
                    {
                        sb.Append(separator);
                    }

                    sb.Append(item.ToString());
                }
            }

            return sb;
        }

        /// <summary>
        /// Appends a JSON value to the StringBuilder.
        /// Uses JSON character escaping rules for each character.
        /// </summary>
        /// <param name="sb">String Builder</param>
        /// <param name="value">The string to append.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Ok to swallow all on specific ToString implementations that throw.")]
        public static StringBuilder AppendJsonValue(this StringBuilder sb, string value)
        {
            // A null value writes the bare JSON literal null with no quotes. An empty string
            // writes "".
            if (value == null)
            {
                sb.Append("null");
                return sb;
            }

            sb.Append('"');
            int length = value.Length;

            // startIndex marks the start of the pending run of characters that need no escape.
            // Each run is copied with one Substring instead of character by character.
            int startIndex = 0;
            for (int index = 0; index < length; index++)
            {
                char character = value[index];

                string replacement = null;
                bool noReplacementNeeded = false;
                switch (character)
                {
                    case '"':
                        replacement = @"\""";
                        break;
                    case '\\':
                        replacement = @"\\";
                        break;
                    // Escaping '/' is optional in JSON but valid, so every slash in the output
                    // appears as \/.
                    case '/':
                        replacement = @"\/";
                        break;
                    case '\b':
                        replacement = @"\b";
                        break;
                    case '\f':
                        replacement = @"\f";
                        break;
                    case '\n':
                        replacement = @"\n";
                        break;
                    case '\r':
                        replacement = @"\r";
                        break;
                    case '\t':
                        replacement = @"\t";
                        break;
                    default:
                        if (char.IsControl(character))
                        {
                            replacement = string.Format(@"\u{0:X4}", (ushort)character);
                        }
                        else
                        {
                            noReplacementNeeded = true;
                        }

                        break;
                }

                // The pending run is flushed before the replacement. Then the run restarts just
                // past the escaped character.
                if (!noReplacementNeeded)
                {
                    if (index > startIndex)
                    {
                        sb.Append(value.Substring(startIndex, index - startIndex));
                    }

                    startIndex = index + 1;
                    sb.Append(replacement);
                }
            }

            // Copies the run after the last escaped character. When nothing was escaped, the whole
            // value is appended in one step.
            if (length > startIndex)
            {
                sb.Append(value.Substring(startIndex, length - startIndex));
            }

            sb.Append('"');

            return sb;
        }

        /// <summary>
        /// Append with the inputted string, ensures that each double quote present in the input already has an
        /// escape character in front of it to avoid double escaping.
        /// </summary>
        /// <param name="sb">String Builder</param>
        /// <param name="input">The string to append, escaping double quotes.</param>
        /// <param name="addDoubleQuotes">Adds double quotes around the input</param>
        /// <returns>The updated String Builder</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1502:AvoidExcessiveComplexity", Justification = "Low complexity if you look carefully.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "long", Justification = "long is correct term here")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2233:OperationsShouldNotOverflow", MessageId = "position-1", Justification = "Manually verified not to go below zero")]
        public static StringBuilder AppendWithDoubleQuotesEscaped(this StringBuilder sb, string input, bool addDoubleQuotes)
        {
            // Only double quotes and a trailing backslash are handled; control characters and
            // other backslashes go out unchanged. A null input throws at IndexOf.
            if (addDoubleQuotes)
            {
                sb.Append('"');
            }

            // Add for first index increase
            int start = 0;
            int index = input.IndexOf('"');

            // As long as we can find a double quote, we'll add the needed backslash to ensert 
            // it does not break the string
            while (index >= 0)
            {
                // First time Start == 0 but subsequential times may
                // have been multiple steps up.
                if (index > start)
                {
                    sb.Append(input.Substring(start, index - start));
                }

                // A quote after an odd number of backslashes is already escaped and is copied as
                // is. Example: a\"b stays the same, while a\\"b gains one backslash and becomes
                // a\\\"b.
                if (!IsCharAtEscaped(input, index))
                {
                    sb.Append('\\');
                }

                sb.Append('"');
                start = index + 1;
                index = input.IndexOf('"', start);
            }

            // Write remaining parameter.
            sb.Append(input.Substring(start));

            // In the case whether the string terminates with a single slash, we have to have to put
            // another slash after it to make it a valid JSON string.
            if (IsCharAtEscaped(input, input.Length))
            {
                // An odd run of backslashes at the end would escape the closing quote, so one more
                // backslash is added to make the run even. Example: ab\ becomes ab\\.
                sb.Append('\\');
            }

            if (addDoubleQuotes)
            {
                sb.Append('"');
            }

            return sb;
        }

        /// <summary>
        /// Appends to StringBuilder within double quotes, the expectation is the caller checks to ensure the string to
        /// be appended does not contain double quotes, single quotes, backslashes, etc. We use this to save certain J
        /// operations for performance.
        /// </summary>
        /// <param name="sb">String Builder</param>
        /// <param name="input">The input to append with double quotes around it</param>
        public static StringBuilder AppendWithDoubleQuotesNoEscape(this StringBuilder sb, string input)
        {
            // A null input appends nothing between the quotes, so the result is "".
            sb.Append('"');
            sb.Append(input);
            sb.Append('"');
            return sb;
        }

        /// <summary>
        /// Counts the backslashes directly before charPos; an odd count means that position is
        /// escaped. charPos may equal input.Length, which tests the end of the string.
        /// </summary>
        private static bool IsCharAtEscaped(string input, int charPos)
        {
            // If the number of slashes before the double quote is odd, we know the double quote
            // is escaped. If it is even we know it is just the beginning of a string.
            int numBackSlashesBeforeCurIndex = 0;
            int position = charPos - 1;
            while (position >= 0 && (input[position] == '\\'))
            {
                position--;
                numBackSlashesBeforeCurIndex++;
            }

            return (numBackSlashesBeforeCurIndex % 2 != 0);
        }

        /// <summary>  
        /// Appends the string representation of the dempty <paramref name="input"/> with debug conditional.
        /// Added to preserve the same functionality from using sb.Append(<paramref name="input"/>).
        /// </summary>  
        /// <param name="sb">StringBuilder to append to.</param>
        /// <param name="input">The string representation to append.</param>  
        /// <remarks>This method will get removed in the compilation process if Debug is not defined.</remarks>  
        [Conditional("DEBUG")]
        public static void AppendDebug(this StringBuilder sb, string input)
        {
            // With Conditional("DEBUG"), call sites and their argument expressions are dropped
            // wherever the calling code is compiled without DEBUG.
            sb.Append(input);
        }

        /// <summary>  
        /// Appends the concatenation of the string representation of the <paramref name="input"/> and the system's end line character with debug conditional.
        /// Added to preserve the same functionality from using sb.AppendLine(<paramref name="input"/>).
        /// </summary>  
        /// <param name="sb">StringBuilder to append to.</param>
        /// <param name="input">The string representation to append followed by a new line with the system's end line character.</param>  
        /// <remarks>This method will get removed in the compilation process if Debug is not defined.</remarks>  
        [Conditional("DEBUG")]
        public static void AppendLineDebug(this StringBuilder sb, string input)
        {
            sb.AppendLine(input);
        }
    }
}
