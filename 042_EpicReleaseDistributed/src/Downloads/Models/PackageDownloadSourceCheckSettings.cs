/*
 * Settings for a download source check. The constructor creates empty Settings and
 * RelativeFilePaths, so both start non-null. Priority defaults to its enum's default value.
 */
using System.Collections.Generic;

namespace Epic.Release.Distributed.Downloads.Models
{
    public class PackageDownloadSourceCheckSettings
    {
        public PackageDownloadSourceCheckSettings()
        {
            Settings = new PackageSourcesSettings();
            RelativeFilePaths = new List<string>();
        }

        public DownloadTokenPriority Priority { get; set; }

        public PackageSourcesSettings Settings { get; set; }

        public List<string> RelativeFilePaths { get; set; }
    }
}
