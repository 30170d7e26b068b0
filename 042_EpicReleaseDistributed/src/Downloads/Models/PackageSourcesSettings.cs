/*
 * Groups the package sources of each kind with a paging flag and streaming mode. The constructor
 * creates all four source lists as empty, so callers can add to them without null checks unless a
 * list is replaced. HasMoreData defaults to false, and PackageStreamingMode defaults to its enum's
 * default value.
 */
using System.Collections.Generic;

namespace Epic.Release.Distributed.Downloads.Models
{
    public class PackageSourcesSettings
    {
        public PackageSourcesSettings()
        {
            FileSystemDownloadSources = new List<FileSystemDownloadSourceConfiguration>();
            CdnDownloadSources = new List<CdnDownloadSourceConfiguration>();
            CacheDownloadSources = new List<CacheDownloadSourceConfiguration>();
            NebulaCdnDownloadSources = new List<NebulaCdnDownloadSourceConfiguration>();
        }

        public bool HasMoreData { get; set; }
        public List<FileSystemDownloadSourceConfiguration> FileSystemDownloadSources { get; set; }
        public List<CdnDownloadSourceConfiguration> CdnDownloadSources { get; set; }
        public List<NebulaCdnDownloadSourceConfiguration> NebulaCdnDownloadSources { get; set; }
        public List<CacheDownloadSourceConfiguration> CacheDownloadSources { get; set; }
        public PackageStreamingMode PackageStreamingMode { get; set; }
    }
}
