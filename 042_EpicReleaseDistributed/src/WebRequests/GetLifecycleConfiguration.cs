/*
 * Parameterless request for the "configuration" action on the lifecycle endpoint; everything else
 * comes from WebRequestBase.
 */
namespace Epic.Release.Distributed.WebRequests
{
    public class GetLifecycleConfiguration : WebRequestBase
    {
        public const string ActionName = "configuration";

        public override string Endpoint => ApiConfig.LifecycleEndpoint;

        public GetLifecycleConfiguration() : base(ActionName) { }
    }
}
