/*
 * POST to the downloads endpoint's trackDownloadTokenDenial action, carrying the denied-token
 * details as its body and defining nothing beyond the endpoint and action.
 */
using Epic.Release.Distributed.Downloads.Models;

namespace Epic.Release.Distributed.WebRequests
{
    public class PostDeniedTokenDownloadRequest : PostWebRequestBase<DeniedDownloadTokenRequest>
    {
        public const string Action = @"trackDownloadTokenDenial";

        public override string Endpoint => @"api/distributed/v1/downloads";

        public PostDeniedTokenDownloadRequest(DeniedDownloadTokenRequest body)
            : base(Action, body)
        { }
    }
}
