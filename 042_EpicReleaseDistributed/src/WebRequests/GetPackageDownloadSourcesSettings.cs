/*
 * Requests the download-source settings for one package file within a job from the downloads
 * endpoint. Unlike in the download requests, the job id here is required and must be at least 1.
 */
using Epic.Release.Extensions;
using System;

namespace Epic.Release.Distributed.WebRequests
{
    public class GetPackageDownloadSourcesSettings : PackageDownloadSourcesRequestBase
    {
        public const string Action = "packageDownloadSourcesSettings";

        public override string Endpoint => ApiConfig.DownloadEndpoint;

        private readonly int _packageFileId;
        private readonly long _jobId;

        public GetPackageDownloadSourcesSettings(int packageFileId, long jobId) : base(actionName: Action, context: ClientContextFactory.GetClientContext())
        {
            if (packageFileId < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(packageFileId), "Must be positive");
            }

            if (jobId < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(jobId), "Must be positive");
            }

            _packageFileId = packageFileId;
            _jobId = jobId;
        }

        public override string GetRequestParameterString()
        {
            // When the base class returns a blank force parameter, "/False" is appended instead.
            // For example, package 5 and job 9 with no force parameter give "5/9/False".
            var isForceParameter = string.IsNullOrWhiteSpace(GetIsForceParameter()) ? $"/{false}" : GetIsForceParameter();
            return _packageFileId + "/" + _jobId + isForceParameter;
        }
    }
}
