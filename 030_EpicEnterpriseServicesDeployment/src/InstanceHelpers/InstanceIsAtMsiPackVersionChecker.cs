/*
 * Decides whether a folder is at a given MSI version by parsing versions out of
 * MSIPackVersion-*.txt file names. When forcing cleanup, it deletes mismatched files and stamps
 * the matching one with the package code GUID. Run walks the files once, and the file-access
 * helpers are virtual so they can be overridden.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Epic.Release.Deployment.WindowsInstaller;
using Epic.Release.Diagnostics;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    internal class InstanceIsAtMsiPackVersionChecker : AutomationObservableBase
    {
        private readonly EpicMsiPackage _msiPack;
        private readonly string _path;
        private readonly Version _msiVersion;
        private readonly bool _forceCleanup;

        public InstanceIsAtMsiPackVersionChecker(EpicMsiPackage msiPack, string path, Version msiVersion, bool forceCleanup)
        {
            // An empty path is rejected along with null, and both cases report
            // ArgumentNullException.
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("path");
            }

            _path = path;
            _msiPack = msiPack ?? throw new ArgumentNullException("msiPack");
            _msiVersion = msiVersion ?? throw new ArgumentNullException("msiVersion");
            _forceCleanup = forceCleanup;
        }


        /// <summary>
        /// Validates instance is at the correct version based on MSIPackVersion-*.txt file names.
        /// When forcing a cleanup, will attempt to clean up bad files.
        /// </summary>
        /// <returns>true if the instance is valid</returns>
        internal bool Run()
        {
            bool found = false;
            bool foundNewer = false;

            // For example, with _msiVersion 1.2.3: -1.2.3 matches; -1.4.0 is newer and bad; -2.0
            // has a different major and is bad; -1.1.0 is older, neither bad nor a match, and is
            // kept; a name like -x fails to parse and is skipped.
            foreach (var file in GetMsiVersionFileNames(_path))
            {
                var fileName = Path.GetFileNameWithoutExtension(file);
                var fileVersion = fileName.Substring("MSIPackVersion-".Length);

                Version ver;

                try
                {
                    ver = new Version(fileVersion);
                }
                catch
                {
                    continue;
                }

                bool isBad = false;

                if (_msiVersion.Major == ver.Major)
                {
                    if (_msiVersion.Minor == ver.Minor && _msiVersion.Build == ver.Build)
                    {
                        found = true;

                        // need to fix the old MSIPackVersion txt files that have no guids
                        if (_msiPack.PackageCode != null)
                        {
                            if (_forceCleanup)
                            {
                                OverWriteFile(file);
                            }
                            else
                            {
                                // if can't determine if this is the current file, then don't set found so can get cleanup
                                found = DetermineIfCurrentVersionFound(file);
                            }
                        }
                    }
                    else if (_msiVersion < ver)
                    {
                        isBad = true;
                        foundNewer = true;
                    }
                }
                else
                {
                    isBad = true;
                }

                // Deletion happens only when forced; otherwise bad files stay and only the result
                // reflects them.
                if (_forceCleanup & isBad)
                {
                    CleanupFile(file);
                }
            }

            // ok since older files are going to be cleaned up if forcing a cleanup
            found &= !foundNewer;

            if (!found || foundNewer)
            {
                OnDebug("Found instance running in different version.");
            }

            return found;
        }

        internal virtual IEnumerable<string> GetMsiVersionFileNames(string path)
        {
            return Directory.EnumerateFiles(_path, "MSIPackVersion-*.txt");
        }

        internal virtual void CleanupFile(string file)
        {
            OnDebug("Deleting MsiPackVersion file: " + file);
            try
            {
                File.Delete(file);
            }
            catch (Exception ex)
            {
                OnDebug("Failed to delete file MsiPackVersion file. " + ex);
            }
        }

        internal virtual bool DetermineIfCurrentVersionFound(string file)
        {
            using (var fs = File.OpenRead(file))
            {
                // An empty file, or one over 200 bytes, cannot be just a GUID string, so it is
                // treated as not current.
                if (fs.Length == 0 || fs.Length > 200)
                {
                    // if empty or too long, must be bad
                    return false;
                }

                var bytes = new byte[fs.Length];
                fs.Read(bytes, 0, bytes.Length);
                var storedGuid = Encoding.UTF8.GetString(bytes, 0, bytes.Length);

                // The file's whole UTF-8 text must parse as a GUID equal to the package code, or
                // the file is not current.
                if (!Guid.TryParse(storedGuid, out Guid guidStored) || guidStored.CompareTo(_msiPack.PackageCode.Value) != 0)
                {
                    return false;
                }

                return true;
            }
        }

        internal virtual void OverWriteFile(string file)
        {
            // File.Create truncates the file, so it ends up holding only the GUID text in the
            // default hyphenated format.
            using (var fs = File.Create(file))
            {
                var bytes = Encoding.UTF8.GetBytes(_msiPack.PackageCode.Value.ToString());
                fs.Write(bytes, 0, bytes.Length);
                fs.Flush();
            }
        }
    }
}
