/*
 * Web request that asks the cloud service endpoint's getcloudservicetoken action for an access
 * token, with no parameters or body of its own.
 */
namespace Epic.Release.Distributed.WebRequests
{
    public class GetCloudServiceAccessToken : WebRequestBase
    {
        public const string ActionName = "getcloudservicetoken";

        public GetCloudServiceAccessToken()
            : base(ActionName)
        {
        }

        public override string Endpoint => @"api/distributed/v1/cloudService";

        public override string ToString() => "Get cloud service access token.";
    }
}
