/*
 * Download request for a third-party file tied to a job, built on the current client context taken
 * from the factory.
 */
using System.Threading;

namespace Epic.Release.Distributed.WebRequests
{
    public class DownloadThirdPartyFile : DownloadRequestBase
    {
        private readonly int _thirdPartyFileId;
        private readonly long _jobId;
        public const string ActionName = "downloadthirdpartyfile";
        public DownloadThirdPartyFile(int thirdPartyFileId, long jobId, CancellationToken cancellationToken) :
            base(ActionName, ClientContextFactory.GetClientContext(), cancellationToken)
        {
            _thirdPartyFileId = thirdPartyFileId;
            _jobId = jobId;
        }

        public override string GetRequestParameterString()
        {
            bool isForceEnabled = InForceContext();
            // Parameters are the file ID, the job ID and the force flag joined by slashes; file
            // 12, job 345, not forced gives 12/345/False.
            return $"{_thirdPartyFileId}/{_jobId}/{isForceEnabled}";
        }

        public override string ToString()
        {
            return $"Downloading third party file with id: {_thirdPartyFileId}";
        }
    }
}
