/*
 * Reads the header text of a package and extracts the .cab entries of a zip package. Failures are
 * reported through OnDebug rather than thrown. GetHeader reads the package bytes through the
 * helper, gets an assembly inside a disposable domain object, and reads PackageInfo.config from it
 * with the stream reader factory. TryDecryptEpicPackage opens the source as a zip and hands it to
 * ExtractCabs, which writes each .cab entry only after checking that its resolved path stays under
 * the destination.
 */
namespace Epic.Release.Deployment.Package
{
    using System;
    using System.IO;
    using System.IO.Compression;
    using Epic.Release.Deployment.Package.Adapters;

    /// <summary>
    ///   Unpackages the package
    /// </summary>
    /// <seealso cref="Epic.Release.Diagnostics.AutomationObservableBase" />
    /// <seealso cref="Epic.Release.Deployment.Package.IPackageExtractor" />
    internal class MetadataExecutablePackageExtractor : Epic.Release.Diagnostics.AutomationObservableBase, IPackageExtractor
    {
        private const string UtilityExe = "utility.exe";
        /// <summary>
        /// Name handed to the stream reader factory to locate the header text within the loaded
        /// assembly.
        /// </summary>
        private const string PackageInfoConfig = "PackageInfo.config";

        private readonly IStreamReaderFactory _streamReaderFactory;
        private readonly IMetadataExecutablePackageParserHelper _helper;

        /// <summary>
        ///   Initializes a new instance of the <see cref="MetadataExecutablePackageExtractor" /> class.
        /// </summary>
        internal MetadataExecutablePackageExtractor()
            : this(new MetadataExecutablePackageParserHelper(), new StreamReaderFactory())
        {
        }

        /// <summary>
        /// Both collaborators are required, and the parameterless constructor supplies the default
        /// implementations.
        /// </summary>
        internal MetadataExecutablePackageExtractor(IMetadataExecutablePackageParserHelper helper, IStreamReaderFactory streamReaderFactory)
        {
            _helper = helper ?? throw new System.ArgumentNullException(nameof(helper));
            _streamReaderFactory = streamReaderFactory ?? throw new System.ArgumentNullException(nameof(streamReaderFactory));
        }

        /// <summary>
        /// Gets the Header information about the package, preferably included within it
        /// </summary>
        /// <param name="source">The resolved path of the package to get the Header from.</param>
        public string GetHeader(string source)
        {
            // A null or empty path returns an empty header without calling the helper.
            if (string.IsNullOrEmpty(source))
            {
                return string.Empty;
            }

            try
            {
                var byteData = _helper.ReadAllBytes(source);

                string packageInfo;
                // The domain object is disposed once the config text has been read, so the
                // assembly is only used inside this block.
                using (var domain = _helper.GetAppDomain())
                {
                    var assembly = _helper.GetAssembly(domain, byteData);
                    using (var sr = _streamReaderFactory.CreateStreamReader(assembly, PackageInfoConfig))
                    {
                        packageInfo = sr.ReadToEnd();
                    }
                }

                return packageInfo;
            }
            catch (Exception exception)
            {
                // Any failure along the way is logged and falls through to an empty string, so
                // callers cannot tell a failure from an empty header.
                this.OnDebug(exception);
            }

            return string.Empty;
        }

        public bool TryDecryptEpicPackage(string source, string destination)
        {
            try 
            {
                // This check sits inside the try, so an empty destination ends in false, just as a
                // null or unreadable source does.
                if (string.IsNullOrEmpty(destination))
                {
                    throw new ArgumentNullException(nameof(destination));
                }

                using (var zipArchive = ZipFile.OpenRead(source))
                {
                    ExtractCabs(source, zipArchive, destination);
                }

                return true;
            }
            catch (Exception exception)
            {
                this.OnDebug(exception);
            }

            return false;
        }

        private void ExtractCabs(string zipSource, ZipArchive zipArchive, string destination)
        {
            Directory.CreateDirectory(destination);
            var destinationRoot = Path.GetFullPath(destination);
            // The trailing separator keeps the prefix test exact: with root C:\out, a resolved
            // path C:\outside\a.cab would otherwise pass the StartsWith check below.
            if (!destinationRoot.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
            {
                destinationRoot += Path.DirectorySeparatorChar;
            }

            foreach (var entry in zipArchive.Entries)
            {
                // Only entries whose path ends in .cab, in any letter case, are written, and all
                // others are skipped.
                if (entry.FullName.EndsWith(".cab", StringComparison.OrdinalIgnoreCase))
                {
                    this.OnDebug("Extracting " + entry.Name + " from " + zipSource);
                    var file = Path.GetFullPath(Path.Combine(destination, entry.ToString()));
                    // An entry that climbs out through segments such as ..\ resolves outside the
                    // root and aborts the extraction, while files already written stay on disk.
                    if (!file.StartsWith(destinationRoot, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new IOException("Entry " + entry.FullName + " lies outside the destination folder.");
                    }

                    // Without the overwrite flag this throws if the file already exists, and
                    // TryDecryptEpicPackage turns that into false.
                    entry.ExtractToFile(file);
                }
            }
        }
    }
}
