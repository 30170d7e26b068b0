/*
 * Downloads-endpoint POST for a package sources download token, built on PackageDownloadPostBase
 * with the client context fetched at construction time.
 */
using Epic.Release.Distributed.Downloads.Models;

namespace Epic.Release.Distributed.WebRequests;

public class PostPackageSourcesDownloadTokenRequest : PackageDownloadPostBase<GetPackageSourcesDownloadTokenInput>
{
    public const string Action = "postPackageSourcesDownloadTokenRequest";

    public override string Endpoint => "api/distributed/v1/downloads";

    public PostPackageSourcesDownloadTokenRequest(GetPackageSourcesDownloadTokenInput input) : base(Action, input,
        ClientContextFactory.GetClientContext())
    {
    }

    public override string GetRequestParameterString()
    {
        // A null, empty or whitespace force parameter falls back to "False"; any other text is
        // sent exactly as returned.
        return !string.IsNullOrWhiteSpace(GetIsForceParameter()) ? GetIsForceParameter() : $"{false}";
    }
}
