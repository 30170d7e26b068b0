/*
 * Decides whether a shortcut file should be cleaned up by matching its target path and description
 * against optional patterns. Matching ignores case and culture. If both patterns are blank, the
 * shortcut is never read and the answer is true. Otherwise the shortcut must have a non-blank
 * target, and each non-blank pattern must match. Any exception, such as an unreadable shortcut or
 * an invalid pattern, gives false.
 */
using System;
using System.Text.RegularExpressions;
using Epic.Release.IO;

namespace Epic.Release.Distributed.Actions.IO
{
    public class ShortcutFileCleanupValidator
    {
        private readonly IShortcutOperations _shortcutOperations;

        public ShortcutFileCleanupValidator(IShortcutOperations shortcutOperations)
        {
            _shortcutOperations = shortcutOperations ?? throw new ArgumentNullException(nameof(shortcutOperations));
        }

        public bool ShouldFileBeCleanedUp(string fileName, string targetPathRegex, string descriptionRegex)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(targetPathRegex) || !string.IsNullOrWhiteSpace(descriptionRegex))
                {
                    IShortcut shortcut = _shortcutOperations.GetShortcut(fileName);

                    // A blank target rejects the file even when only a description pattern is
                    // given.
                    if (string.IsNullOrWhiteSpace(shortcut.TargetPath)
                        || (!string.IsNullOrWhiteSpace(targetPathRegex)
                            && !Regex.IsMatch(shortcut.TargetPath, targetPathRegex, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant)))
                    {
                        return false;
                    }

                    // Example: target "C:\a.exe", description "My Tool", descriptionRegex "tool"
                    // gives true because of IgnoreCase; a null description makes Regex.IsMatch
                    // throw, which the catch turns into false.
                    if (!string.IsNullOrWhiteSpace(descriptionRegex)
                        && !Regex.IsMatch(shortcut.Description, descriptionRegex, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant))
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }
    }
}
