/*
 * Decides whether the directory holding a file qualifies for cleanup against a given full-path
 * directory. It answers false for null arguments, a file with no parent directory, a blank
 * relative path or any exception.
 */
using System;
using Epic.Release.IO;

namespace Epic.Release.Distributed.Actions.IO
{
    public class ShortcutDirectoryCleanupValidator
    {
        public bool ShouldDirectoryBeCleanedUp(IFileInfo file, IDirectoryInfo fullPathDirectory, out string shortcutDirectory)
        {
            shortcutDirectory = null;

            if (file == null)
            {
                return false;
            }

            if (fullPathDirectory == null)
            {
                return false;
            }

            try
            {
                IDirectoryInfo directory = file.Directory;
                if (directory == null)
                {
                    return false;
                }

                // The path is computed from the file's folder to the full-path directory; a blank
                // or whitespace result means no cleanup.
                string relativePath = FileSystemOperations.GetRelativePath(directory.FullName, fullPathDirectory.FullName);
                if (string.IsNullOrWhiteSpace(relativePath))
                {
                    return false;
                }

                // The out value is the file's own parent folder, not the full-path directory.
                shortcutDirectory = directory.FullName;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
