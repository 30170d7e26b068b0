/*
 * Builds the request to download one feature package from the downloads endpoint, keyed by a
 * feature id and an optional job id.
 */
using System;
using System.Net.Http;
using System.Threading;

namespace Epic.Release.Distributed.WebRequests
{
    public class DownloadFeaturePackage : DownloadRequestBase
    {
        public const string ActionName = "downloadFeature";

        public override string Endpoint => ApiConfig.DownloadEndpoint;

        private readonly int _featureId;
        private readonly long? _jobId;

        public DownloadFeaturePackage(int featureId, long? jobId, CancellationToken cancellationToken)
            : base(
                actionName: ActionName,
                clientContext: ClientContextFactory.GetClientContext(),
                cancellationToken: cancellationToken)
        {
            if (featureId <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(featureId));
            }

            // A null jobId compares false here, so only a supplied value of zero or below throws.
            if (jobId <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(jobId));
            }

            _featureId = featureId;
            _jobId = jobId;
        }

        public override string GetRequestParameterString()
        {
            // For feature 7 and job 42 this yields "7/42/" followed by the InForceContext value; a
            // null job is sent as -1.
            return _featureId + "/" + (_jobId ?? -1) + "/" + this.InForceContext().ToString();
        }
    }
}
