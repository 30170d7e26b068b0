using System;
using System.IO;
using System.IO.Compression;
using Epic.Release.Diagnostics;
using Epic.Release.IO;

namespace Epic.Release.Deployment.Package
{
    internal class ZipDecompressor : AutomationObservableBase, IDecompressPackage
    {
        private readonly bool _overlyVerboseLogging;

        public ZipDecompressor(MessageType level)
        {
            // Per-file extraction messages are written only at Debug level.
            _overlyVerboseLogging = level == MessageType.Debug;
        }

        /// <exception cref="ArgumentNullException">
        /// If packageLocation is null.  Also if file cannot be read from.
        /// </exception>
        /// <exception cref="ArgumentException">
        /// If string is empty or if path (file) contains invalid characters.
        /// </exception>
        /// <exception cref="DirectoryNotFoundException">
        /// If the path specified with file is invalid.
        /// </exception>
        /// <exception cref="UnauthorizedAccessException">
        /// If user is not allowed to access file.
        /// </exception>
        /// <exception cref="NotSupportedException">
        /// If path is in an invalid format.
        /// </exception>
        /// <exception cref="InvalidDataException">
        /// If the entry is corrupt or the archive is in an invalid format.
        /// </exception>
        /// <param name="packageLocation">Full path location of the package.</param>
        /// <param name="destination">Directory which should contain all the
        /// files from packageLocation after decompression.</param>
        /// <param name="whatIf">
        /// <c>True</c> if the action taken is a dry run.
        /// <c>False</c> if the action should execute normally.
        /// </param>
        /// <remarks>
        /// Unpacked package directory in extract directory.
        /// </remarks>
        /// <returns>True if the extraction succeeded.</returns>
        bool IDecompressPackage.TryDecompress(
            string packageLocation, string destination, bool whatIf)
        {
            try
            {
                OnDebug("Extracting files from " + packageLocation + " to " + destination);
                // A dry run still logs the start and completion messages and returns true, but
                // touches no files.
                if (!whatIf)
                {
                    using (var zip = ZipFile.OpenRead(packageLocation))
                    {
                        // The root ends with a separator, so the prefix check cannot match a
                        // sibling folder. For example, "C:\out\" does not match "C:\output\a.txt".
                        var destinationRoot = GetFullDirectoryPath(destination);

                        foreach (var entry in zip.Entries)
                        {
                            // An entry with an empty Name is a directory entry and has no content
                            // to extract.
                            if (string.IsNullOrEmpty(entry.Name))
                            {
                                //This is a folder and will be created by another extraction anyway.
                                continue;
                            }

                            if (_overlyVerboseLogging)
                            {
                                OnDebug("Extracting file " + entry.FullName);
                            }

                            // GetFullPath resolves ".." segments, so an entry such as "..\x.dll"
                            // resolves outside the destination and is rejected below.
                            var outputFile = Path.GetFullPath(
                                FileSystemOperations.CombinePath(destination, entry.FullName));

                            if (!outputFile.StartsWith(destinationRoot, StringComparison.OrdinalIgnoreCase))
                            {
                                throw new InvalidDataException(
                                    "Entry " + entry.FullName + " resolves to a location outside of " + destination);
                            }

                            var outputDirectory = Path.GetDirectoryName(outputFile);

                            try
                            {
                                Directory.CreateDirectory(outputDirectory);
                            }
                            catch
                            {
                                // Path is probably invalid.
                                // Because we will OnError without requiring unauthorized actions at this point.
                            }

                            // Files that already exist at the target path are overwritten.
                            entry.ExtractToFile(outputFile, true);
                        }
                    }
                }

                OnDebug("Extraction to " + destination + " complete");
            }
            catch (Exception e)
            {
                // Any failure, including a rejected entry, is reported once as an error and gives
                // false. Files extracted before the failure stay on disk.
                OnError(Knowledgebase.GetDepPkgZipProcessError(e, this));
                return false;
            }
            return true;
        }

        private static string GetFullDirectoryPath(string directory)
        {
            // A null or empty directory means the current directory.
            var fullPath = Path.GetFullPath(string.IsNullOrEmpty(directory) ? "." : directory);
            if (fullPath.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal) ||
                fullPath.EndsWith(Path.AltDirectorySeparatorChar.ToString(), StringComparison.Ordinal))
            {
                return fullPath;
            }

            return fullPath + Path.DirectorySeparatorChar;
        }
    }
}
