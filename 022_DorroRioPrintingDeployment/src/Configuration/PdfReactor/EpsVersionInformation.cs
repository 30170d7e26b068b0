using Epic.Release.Versioning;
using System.Collections.Generic;

namespace DorroRio.Printing.Deployment.Configuration.PdfReactor
{
    /// <summary>
    /// Information about the EPS versions found on a rendering node.
    /// </summary>
    internal class EpsVersionInformation
    {
        /// <summary>
        /// Gets the major versions of EPS that were found. The major versions are read from folder names located at
        /// "HKLM\SOFTWARE\WOW6432Node\Epic Systems Corporation\Epic".
        /// </summary>
        public IReadOnlyCollection<MajorVersion> EpsMajorVersions { get; set; }

        /// <summary>
        /// Gets a value indicating whether or not one or more of the EPS versions found uses older versions of PDFReactor (EPS 8.3 thru EPS 8.9) that requires the PrintEngine to have at least 1 GB of JVM heap memory instead of just 256 MB.
        /// </summary>
        public bool UsesPdfReactorVersion8 { get; set; }

        /// <summary>
        /// Gets a value indicating whether or not one or more of the EPS versions found uses newer versions of PDFReactor (EPS 9.1 and higher) that requires only 256 MB of JVM heap memory.
        /// </summary>
        public bool UsesPdfReactorVersion10 { get; set; }

        /// <summary>
        /// Gets the lowest major version found. This version will be the version that is most likely to run into memory issues when calling PDFReactor since it uses older versions of PDFReactor that requires at least 1 GB of JVM heap memory.
        /// </summary>
        public MajorVersion LowestMajorVersionForPdfReactor { get; set; }
    }
}
