using System;
using System.IO;
using System.Linq;
using Epic.Release.Diagnostics;

namespace Epic.Release.Administration
{
    /// <summary>
    /// Copies a folder into a folder named by the package version under the destination
    /// (DestinationPath\1.2.3.4), keeping the tree; with extensions given, only files with those extensions.
    /// </summary>
    public class VersionedDirectoryCopier : AutomationObservableBase
    {
        private readonly string _sourcePath;
        private readonly string _destinationPath;
        private readonly Version _packageVersion;
        private readonly string[] _extensionsToOnlyCopy;

        public VersionedDirectoryCopier(string sourcePath, string destinationPath, Version packageVersion, string[] extensionsToOnlyCopy)
        {
            _sourcePath = sourcePath ?? throw new ArgumentNullException(nameof(sourcePath));
            _destinationPath = destinationPath ?? throw new ArgumentNullException(nameof(destinationPath));
            _packageVersion = packageVersion ?? throw new ArgumentNullException(nameof(packageVersion));
            _extensionsToOnlyCopy = (extensionsToOnlyCopy ?? new string[0]).Select(e => e.StartsWith(".") ? e : "." + e).ToArray();
        }

        public string VersionedDestinationPath => Path.Combine(_destinationPath, _packageVersion.ToString());

        public void CopyVersionedDirectory()
        {
            if (!Directory.Exists(_sourcePath))
            {
                OnError(new MessageEventArgs<ErrorData>(new ErrorData(new DirectoryNotFoundException("The source directory " + _sourcePath + " does not exist."))));
                return;
            }

            OnVerbose("Copying " + _sourcePath + " to " + VersionedDestinationPath);
            foreach (string file in Directory.GetFiles(_sourcePath, "*", SearchOption.AllDirectories))
            {
                if (_extensionsToOnlyCopy.Length > 0 && !_extensionsToOnlyCopy.Contains(Path.GetExtension(file), StringComparer.OrdinalIgnoreCase))
                {
                    continue;
                }

                string target = Path.Combine(VersionedDestinationPath, file.Substring(_sourcePath.TrimEnd(Path.DirectorySeparatorChar).Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target, true);
                OnDebug("Copied " + file + " to " + target);
            }
        }
    }
}
