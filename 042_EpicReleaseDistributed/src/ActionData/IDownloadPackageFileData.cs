using System.Collections.Generic;

namespace Epic.Release.Distributed.ActionData
{
    public interface IDownloadPackageFileData : IDownloadFileData
    {
        int PackageFileId { get; }
        int RemainingDiskSpaceInGbWarningThreshold { get; }
        List<ThirdPartyFilePathActionInfo> SecondaryPackages { get; }
    }
}
