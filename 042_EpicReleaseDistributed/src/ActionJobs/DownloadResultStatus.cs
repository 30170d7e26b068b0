using System;

namespace Epic.Release.Distributed.ActionJobs
{
    [Serializable]
    public enum DownloadResultStatus : short
    {
        Success = 1,
        NoContent,
        InvalidHash,
        InvalidSigner,
        Error
    }
}
