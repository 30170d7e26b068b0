/*
 * Wraps a string in double quotes and escapes quotes, and the backslashes before them, by the
 * standard Windows argument rules, so the target process reads it back as one unchanged argument.
 */
using System.Text;

namespace DorroRio.Printing.Distributed.DistributedActions
{
    /// <summary>
    /// Quotes values so that they are passed to a process as a single command-line argument.
    /// </summary>
    internal static class CommandLineArgument
    {
        internal static string Quote(string value)
        {
            var builder = new StringBuilder("\"");
            int backslashes = 0;
            // Backslashes are held back until the next character. Before a quote each one is
            // doubled and one more escapes the quote. Before any other character they are kept as
            // they are. A null value gives "".
            foreach (char c in value ?? string.Empty)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }

                if (c == '"')
                {
                    builder.Append('\\', backslashes * 2 + 1).Append('"');
                }
                else
                {
                    builder.Append('\\', backslashes).Append(c);
                }

                backslashes = 0;
            }

            // Trailing backslashes are doubled because the closing quote follows them, so C:\dir\
            // becomes "C:\dir\\".
            builder.Append('\\', backslashes * 2).Append('"');
            return builder.ToString();
        }
    }
}
