/*
 * Builds the request to download one application file, optionally tied to a job, from the
 * downloads endpoint. The constructor validates the ids, and the base class receives the client
 * context and cancellation token. GetRequestParameterString later turns the stored values into a
 * slash-separated path.
 */
using Epic.Release.Extensions;
using System;
using System.Threading;

namespace Epic.Release.Distributed.WebRequests
{
    public class DownloadApplicationFile : DownloadRequestBase
    {
        public const string ActionName = "downloadApplicationFile";

        public override string Endpoint => ApiConfig.DownloadEndpoint;

        private readonly int _applicationFileId;
        private readonly long? _jobId;
        private readonly bool _ignoreMaxConnections;

        public DownloadApplicationFile(int applicationFileId, long? jobId, CancellationToken cancellationToken, bool ignoreMaxConnections)
            : base(
                actionName: ActionName,
                clientContext: ClientContextFactory.GetClientContext(),
                cancellationToken: cancellationToken)
        {
            if (applicationFileId < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(applicationFileId), "Must be positive");
            }

            // A null jobId makes this comparison false, so a missing job passes; only a supplied
            // value below 1 is rejected.
            if (jobId < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(jobId), "Must be positive");
            }

            _applicationFileId = applicationFileId;
            _jobId = jobId;
            _ignoreMaxConnections = ignoreMaxConnections;
        }

        public override string GetRequestParameterString()
        {
            // For file 12, no job and ignoreMaxConnections true, this gives "12/-1/" +
            // InForceContext() + "/True". A missing job is sent as -1, and the bool is written
            // through its default ToString.
            var parameters = 
                _applicationFileId.ToString() + '/' 
                + (_jobId ?? -1) + '/' 
                + InForceContext() + '/'
                + _ignoreMaxConnections;

            return parameters;
        }

        public override string ToString()
        {
            return $"Downloading application file {_applicationFileId}";
        }
    }
}
