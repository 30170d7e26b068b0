/*
 * A download token's source settings and relative file paths. The constructor initializes both to
 * empty, non-null objects.
 */
using System.Collections.Generic;

namespace Epic.Release.Distributed.Downloads.Models
{
    public class PackageDownloadToken
    {
        public PackageDownloadToken()
        {
            Settings = new PackageSourcesSettings();
            RelativeFilePaths = new List<string>();
        }

        public PackageSourcesSettings Settings { get; set; }
        public List<string> RelativeFilePaths { get; set; }

    }
}
