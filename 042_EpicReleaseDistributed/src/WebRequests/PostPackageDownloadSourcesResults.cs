/*
 * Downloads-endpoint POST that carries a GetPackageDownloadTokenInput and the client context,
 * which is fetched once when the request is constructed.
 */
using Epic.Release.Distributed.Downloads.Models;

namespace Epic.Release.Distributed.WebRequests;

public class PostPackageDownloadSourcesResults : PackageDownloadPostBase<GetPackageDownloadTokenInput>
{
    public const string Action = "postDownloadSettingsAndGetToken";

    public override string Endpoint => "api/distributed/v1/downloads";

    public PostPackageDownloadSourcesResults(GetPackageDownloadTokenInput results) : base(Action, results,
        ClientContextFactory.GetClientContext())
    {
    }

    public override string GetRequestParameterString()
    {
        // Sends the force parameter when it has non-blank text; otherwise it sends "False",
        // because $"{false}" formats as False.
        return !string.IsNullOrWhiteSpace(GetIsForceParameter()) ? GetIsForceParameter() : $"{false}";
    }
}
