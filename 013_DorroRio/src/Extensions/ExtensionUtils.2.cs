using System;
using DorroRio.Internationalization;

namespace DorroRio.Extensions
{
  /// <summary>
  /// Utility class to provide extensions for the DateTimeUtils class.
  /// </summary>
  internal static class ExtensionUtils
  {
    #region Split String

    /// <summary>
    /// Allows the caller to split a shortcut string into it's key and offset values
    /// </summary>
    /// <param name="fullShortcut">Initial string such as ^T+1</param>
    /// <param name="shortcutKey">The resulting shortcut key - i.e. T</param>
    /// <param name="offset">The resulting offset - i.e. 1</param>
    internal static void SplitShortcutString(string fullShortcut, out string shortcutKey, out string offset)
    {
      if (string.IsNullOrEmpty(fullShortcut))
      {
        throw new ArgumentException(Properties.Resources.InvalidShortcut, "fullShortcut");
      }

      // Uppercase the shortcut and send it back for our own use
      fullShortcut = fullShortcut.ToUpper();

      // This function, given "t+1" will return "t" and "+1"
      int operationIndex = fullShortcut.IndexOfAny(operations);

      if (operationIndex < 0)
      {
        shortcutKey = fullShortcut;
        offset = null;
      }
      else
      {
        shortcutKey = fullShortcut.Substring(0, operationIndex).Trim();
        offset = fullShortcut.Substring(operationIndex).Trim();
        // A sign with nothing after it means a step of one. For example, "T+" becomes "+1".
        if (offset.Length == 1)
        {
          offset += "1";
        }
      }
      // Uppercase so we can use Dictionary's case-sensitive lookups
      shortcutKey = shortcutKey.ToUpper();

      // Validate optional offset
      int offsetValue = 0;
      if (!string.IsNullOrEmpty(offset))
      {
        // Spaces between the sign and the digits are removed before parsing. For example, "T + 2"
        // gives offset "+2".
        offset = offset.Replace(" ", "");
        if (!int.TryParse(offset, out offsetValue))
        {
          throw new ArgumentException(Properties.Resources.InvalidShortcut, "fullShortcut");
        }
      }
    }

    // You can add and subtract these from a string
    private static readonly char[] operations =
    {
      '+',
      '-',
    };
    #endregion
  }

}
