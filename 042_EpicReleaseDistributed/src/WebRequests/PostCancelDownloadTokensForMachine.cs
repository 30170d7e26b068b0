/*
 * POST request that sends a CancelDownloadTokensInput body to the downloads endpoint, under the
 * action name for cancelling download tokens.
 */
using Epic.Release.Distributed.Downloads.Models;

namespace Epic.Release.Distributed.WebRequests;

public class PostCancelDownloadTokensForMachine : PostWebRequestBase<CancelDownloadTokensInput>
{
    public const string Action = "cancelDownloadTokens";

    public override string Endpoint => "api/distributed/v1/downloads";

    public PostCancelDownloadTokensForMachine(CancelDownloadTokensInput input)
        : base(Action, input)
    {
    }
}
