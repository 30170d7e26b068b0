/*
 * Request data for a package download token. The constructor initializes Results to an empty list,
 * so it is non-null unless replaced. SecondaryFilePaths starts as null.
 */
using System.Collections.Generic;
using Epic.Release.Distributed.ActionData;

namespace Epic.Release.Distributed.Downloads.Models
{
    public class GetPackageDownloadTokenInput
    {
        public GetPackageDownloadTokenInput()
        {
            Results = new List<SingleDownloadSourceCheckResult>();
        }

        public int PackageFileId { get; set; }

        public long? JobId { get; set; }

        public List<ThirdPartyFilePathActionInfo> SecondaryFilePaths { get; set; }

        public List<SingleDownloadSourceCheckResult> Results { get; set; }
    }
}
