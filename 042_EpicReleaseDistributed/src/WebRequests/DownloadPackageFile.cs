using System;
using System.Threading;

namespace Epic.Release.Distributed.WebRequests
{
    /// <summary>
    /// Downloads a package file from the management server's downloads endpoint.
    /// </summary>
    public class DownloadPackageFile : DownloadRequestBase
    {
        public const string ActionName = "downloadPackageFile";

        private readonly int _packageFileId;
        private readonly long? _jobId;

        public DownloadPackageFile(int packageFileId, long? jobId, CancellationToken cancellationToken)
            : base(
                actionName: ActionName,
                clientContext: ClientContextFactory.GetClientContext(),
                cancellationToken: cancellationToken)
        {
            if (packageFileId <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(packageFileId));
            }

            if (jobId <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(jobId));
            }

            _packageFileId = packageFileId;
            _jobId = jobId;
        }

        public override string GetRequestParameterString()
        {
            // packageFileId/job/force, -1 standing for no job, as the other package downloads send it.
            return _packageFileId + "/" + (_jobId ?? -1) + "/" + InForceContext();
        }

        public override string ToString()
        {
            return $"Downloading package file {_packageFileId}";
        }
    }
}
