/*
 * Request data for download tokens covering a package file, its third-party files and particular
 * package source IDs. All lists start as null.
 */
using System.Collections.Generic;
using Epic.Release.Distributed.ActionData;

namespace Epic.Release.Distributed.Downloads.Models
{
    public class GetPackageSourcesDownloadTokenInput
    {
        public int PackageFileId { get; set; }

        public List<ThirdPartyFilePathActionInfo> ThirdPartyFiles { get; set; }

        public List<int> PackageSourcesIds { get; set; }

        public long? JobId { get; set; }
    }
}
