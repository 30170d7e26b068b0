using Epic.Release.IO;
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Epic.Release.Versioning
{
    /// <summary>
    /// Retrieves a <see cref="string"/> containing a version-numbered
    /// folder path for a major version up to a maximum version.
    /// </summary>
    /// <param name="basePath">Path containing version directories.</param>
    /// <param name="matchMaxVersion">Flag indicating if non-matches are valid at specific version.</param>
    /// <param name="topDirectoryOnly">
    /// Indicates whether only the top directory of <paramref name="basePath"/> is searched. 
    /// <c>true</c> to search only the top directory; otherwise, <c>false</c>.
    /// </param>
    public class VersionedFolderNameRetriever
    {
        private readonly string _basePath;
        private readonly MinimalPackageVersion _maxCompatibleVersion;
        private readonly bool _matchMaxVersion;
        private readonly bool _topDirectoryOnly;
        private readonly IFileSystemInfoFactory _fileSystemInfoFactory;

        public VersionedFolderNameRetriever(string basePath, MinimalPackageVersion maxCompatibleVersion) 
            : this(basePath, maxCompatibleVersion, false, false)
        { }

        public VersionedFolderNameRetriever(string basePath, MinimalPackageVersion maxCompatibleVersion, bool matchMaxVersion, bool topDirectoryOnly)
            : this(basePath, maxCompatibleVersion, matchMaxVersion, topDirectoryOnly, new SystemFileSystemInfoFactory())
        { }

        internal VersionedFolderNameRetriever(string basePath, MinimalPackageVersion maxCompatibleVersion, bool matchMaxVersion, bool topDirectoryOnly, IFileSystemInfoFactory fileSystemInfoFactory)
        {
            if (string.IsNullOrEmpty(basePath))
            {
                throw new ArgumentNullException("basePath");
            }
            _basePath = basePath;
            _maxCompatibleVersion = maxCompatibleVersion ?? throw new ArgumentNullException("maxCompatibleVersion");
            _fileSystemInfoFactory = fileSystemInfoFactory ?? throw new ArgumentNullException("fileSystemInfoFactory");
            _matchMaxVersion = matchMaxVersion;
            _topDirectoryOnly = topDirectoryOnly;
        }

        /// <summary>
        /// Matches names such as "v10", "v10.2" or "v10.2.1"; the 'v' is stripped before parsing.
        /// </summary>
        private readonly Regex _folderNameRegex = new Regex(@"^v([0-9]+)(\.[0-9]+)?(\.[0-9]+)?$");

        /// <summary>
        /// Runs this instance.
        /// </summary>
        /// <returns>
        /// Directory info of the matching version folder, or null if none matches.
        /// </returns>
        /// <exception cref="System.IO.DirectoryNotFoundException">The base path does not exist or could not be searched.</exception>
        public virtual IDirectoryInfo Run()
        {
            try
            {
                IDirectoryInfo maxVersionDir = null;
                // Starts at 0.0.0 so any real version folder is greater than it.
                MinimalPackageVersion bestVersion = new MinimalPackageVersion(new Version(0, 0, 0));

                IDirectoryInfo files = _fileSystemInfoFactory.GetDirectory(_basePath);
                if (!files.Exists)
                {
                    throw new DirectoryNotFoundException("Could not find the configuration path \"" + files.FullName + "\". Validate the directory exists.");
                }
                // By default nested subfolders are searched as well.
                SearchOption searchOptions = SearchOption.AllDirectories;
                if (_topDirectoryOnly)
                {
                    searchOptions = SearchOption.TopDirectoryOnly;
                }

                foreach (IDirectoryInfo dirInfo in files.EnumerateDirectories("*", searchOptions))
                {
                    if (_folderNameRegex.IsMatch(dirInfo.Name))
                    {
                        // The there are not always 3 digits in the folder name. Fix it, add the zeroes back in.
                        string fixedVersionName = FixVersionName(dirInfo.Name.Substring(1));
                        PackageVersion v = new PackageVersion(new Version(fixedVersionName));
                        if (_matchMaxVersion)
                        {
                            // In this mode the first folder in the same major is taken, whatever
                            // its minor or build, and its order depends on enumeration.
                            if (v.MajorVersion == _maxCompatibleVersion.MajorVersion)
                            {
                                maxVersionDir = dirInfo;
                                bestVersion = v;
                                break;
                            }
                        }
                        else
                        {
                            // Keeps the highest folder version that does not exceed the maximum
                            // compatible version.
                            if (v <= _maxCompatibleVersion && v > bestVersion)
                            {
                                maxVersionDir = dirInfo;
                                bestVersion = v;
                            }
                        }
                    }
                }
                // Null when no folder name matched.
                return maxVersionDir;
            }
            catch (DirectoryNotFoundException)
            {
                // Keep the same DirectoryNotFoundException (found in above)
                throw;
            }
            catch (Exception dirE)
            {
                // Any other failure while enumerating is reported as a missing directory, with the
                // cause kept as the inner exception.
                throw new DirectoryNotFoundException("The service account could not find the configuration path. Validate the folder exists or use a UNC path.", dirE);
            }
        }

        /// <summary>
        /// Fixes the name of a folder version'd that will have zeroes removed if they are 00
        /// </summary>
        /// <param name="versionToFix">The version to fix.</param>
        /// <returns>Version string</returns>
        private string FixVersionName(string versionToFix)
        {
            string returnName = versionToFix;
            // Pads to three components; for example "10" becomes "10.0.0" and "10.2" becomes
            // "10.2.0".
            int numPeriods = versionToFix.Count<char>(x => x == '.');
            for (int i = 0; i < 2 - numPeriods; i++)
            {
                returnName += ".0";
            }
            return returnName;
        }
    }
}
