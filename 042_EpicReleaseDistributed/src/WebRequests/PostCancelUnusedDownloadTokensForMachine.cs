/*
 * POST request carrying a CancelUnusedDownloadTokensInput body to the downloads endpoint.
 */
using Epic.Release.Distributed.Downloads.Models;

namespace Epic.Release.Distributed.WebRequests;

public class PostCancelUnusedDownloadTokensForMachine : PostWebRequestBase<CancelUnusedDownloadTokensInput>
{
    /// <summary>
    /// This action name and the body type are what set it apart from the cancel-all-tokens request,
    /// which uses the same endpoint.
    /// </summary>
    public const string Action = "cancelUnusedDownloadTokens";

    public override string Endpoint => "api/distributed/v1/downloads";

    public PostCancelUnusedDownloadTokensForMachine(CancelUnusedDownloadTokensInput input)
        : base(Action, input)
    {
    }
}
