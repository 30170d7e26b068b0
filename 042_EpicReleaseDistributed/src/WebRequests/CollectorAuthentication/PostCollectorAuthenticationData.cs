/*
 * Posts CollectorAuthenticationData to the same collector auth endpoint that the fetch request
 * uses, under the savecollectorauthdata action name; ToString returns a fixed description.
 */
namespace Epic.Release.Distributed.WebRequests.CollectorAuthentication
{
    public class PostCollectorAuthenticationData : PostWebRequestBase<CollectorAuthenticationData>
    {
        public const string ActionName = "savecollectorauthdata";

        public PostCollectorAuthenticationData(CollectorAuthenticationData data) : base(ActionName, data)
        {
        }

        public override string Endpoint => "api/distributed/v1/collectorAuth";

        public override string ToString()
        {
            return "Updating Kuiper status of known GUID key actions";
        }
    }
}
