using System.Diagnostics;
using System.Text;
using DorroRio.Internationalization;

namespace DorroRio.Extensions
{
  /// <summary>
  /// Extensions to the <see cref="T:StringBuilder"/> class.
  /// </summary>
  public static class StringBuilderExtensions
  {
    private const long TicksPerMillisecond = 10000;

    #region JSON methods

    /// <summary>
    /// Appends a JSON formatted string of the given 'value' to the current <see cref="StringBuilder"/> instance.
    /// </summary>
    /// <param name="sb">The <see cref="T:StringBuilder"/> to append to.</param>
    /// <param name="value">The <see cref="string"/> value to append to the <see cref="T:StringBuilder"/> as JSON.</param>
    /// <returns>The <see cref="T:StringBuilder"/> </returns>
    public static StringBuilder AppendJsonValue(this StringBuilder sb, string value)
    {
      // A null value is written as the bare JSON literal null, without quotes.
      if (value == null)
      {
        sb.Append("null");
        return sb;
      }

      sb.Append("\"");

      int length = value.Length;
      // Runs of plain characters are copied in one piece up to the next escape, rather than one
      // character at a time.
      int startOfPlainTextPortion = 0;
      for (int i = 0; i < length; i++)
      {
        char c = value[i];

        string newSequence = null;
        bool foundNewSequence = true;

        switch (c)
        {
          case '\"': newSequence = "\\\""; break;
          case '\\': newSequence = "\\\\"; break;
          // The forward slash is escaped as well.
          case '/': newSequence = "\\/"; break;
          case '\b': newSequence = "\\b"; break;
          case '\f': newSequence = "\\f"; break;
          case '\n': newSequence = "\\n"; break;
          case '\r': newSequence = "\\r"; break;
          case '\t': newSequence = "\\t"; break;
          default:
            if (char.IsControl(c))
            {
              newSequence = string.Format("\\u{0:X4}", (ushort)c);
            }
            else
            {
              foundNewSequence = false;
            }
            break;
        }

        if (foundNewSequence)
        {
          if (i > startOfPlainTextPortion)
          {
            sb.Append(value.Substring(startOfPlainTextPortion, i - startOfPlainTextPortion));
          }
          // The plain run starts again after the escaped character, so that character is not
          // copied twice.
          startOfPlainTextPortion = i + 1;
          sb.Append(newSequence);
        }
      }

      // This copies the plain text left after the last escape.
      if (length > startOfPlainTextPortion)
      {
        sb.Append(value.Substring(startOfPlainTextPortion, length - startOfPlainTextPortion));
      }

      sb.Append("\"");

      return sb;
    }
    #endregion

    #region Doublequotes methods

    /// <summary>
    /// Append a string with double quotes and take into account and preserve any escaped doublequotes
    /// </summary>
    /// <param name="sb">The <see cref="T:StringBuilder"/> to append to.</param>
    /// <param name="input">the total string including doublequotes</param>
    /// <param name="addDoubleQuotes">it is desirable to surround the string or not be surrounded by doublequotes</param>
    /// <returns>A StringBuilder with the appended formatted string</returns>
    public static StringBuilder AppendWithDoubleQuotesEscaped(this StringBuilder sb, string input, bool addDoubleQuotes)
    {
      if (addDoubleQuotes)
      {
        sb.Append('"');
      }
      int currPos = 0;
      int pos = input.IndexOf('"');
      while (pos >= 0)
      {
        if (pos > currPos)
        {
          sb.Append(input.Substring(currPos, pos - currPos));
        }
        // A quote preceded by an odd number of backslashes is already escaped. Adding another
        // backslash would double it.
        if (!IsCharAtEscaped(input, pos))
        {
          sb.Append('\\');
        }
        sb.Append('"');
        currPos = pos + 1;
        pos = input.IndexOf('"', currPos);
      }
      sb.Append(input.Substring(currPos));

      // An odd number of trailing backslashes would escape the closing quote. One more backslash
      // pairs it up, so "a\" becomes a\\.
      if (IsCharAtEscaped(input, input.Length))
      {
        sb.Append('\\');
      }

      if (addDoubleQuotes)
      {
        sb.Append('"');
      }
      return sb;
    }

    /// <summary>
    /// Append a string with double quotes and do not take into account any escaped doublequotes
    /// </summary>
    /// <param name="sb">The <see cref="T:StringBuilder"/> to append to.</param>
    /// <param name="input">the total string to be surrounded by doublequotes without escaping doublequotes</param>
    public static StringBuilder AppendWithDoubleQuotesNoEscape(this StringBuilder sb, string input)
    {
      sb.Append("\"");
      sb.Append(input);
      sb.Append("\"");
      return sb;
    }

    /// <summary>
    /// Checks for odd/even numbers of escapes.
    ///
    /// Counts all prior escapes and being odd or even indicates if it is escaped.
    /// </summary>
    private static bool IsCharAtEscaped(string input, int charPos)
    {
      int priorEscapeCnt = 0;
      int startPos = charPos - 1;
      // This counts the run of backslashes just before charPos. For example, in a\\" the count is
      // 2, which is even, so the quote is not escaped.
      while ((startPos >= 0) && input[startPos] == '\\')
      {
        startPos--;
        priorEscapeCnt++;
      }
      return (priorEscapeCnt % 2) != 0;
    }
    #endregion

    /// <summary>
    /// Appends the string representation of a specified object to this instance.
    /// </summary>
    /// <param name="sb">The <see cref="T:StringBuilder"/> to append to.</param>
    /// <param name="input">the input string to append</param>
    [Conditional("DEBUG")]
    public static void AppendDebug(this StringBuilder sb, string input)
    {
      // Calls to this method are removed at compile time unless DEBUG is defined at the call site.
      // Arguments are not evaluated either.
      sb.Append(input);
    }

    /// <summary>
    /// Appends the string representation of a specified object with a following newline to this instance.
    /// </summary>
    /// <param name="sb">The <see cref="T:StringBuilder"/> to append to.</param>
    /// <param name="input">the input string to append</param>
    [Conditional("DEBUG")]
    public static void AppendLineDebug(this StringBuilder sb, string input)
    {
      sb.AppendLine(input);
    }
  }
}
