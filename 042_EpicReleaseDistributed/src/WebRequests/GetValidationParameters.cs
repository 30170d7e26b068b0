/*
 * Parameterless request for the "parameters" action on the validation endpoint; all behaviour is
 * inherited from WebRequestBase.
 */
namespace Epic.Release.Distributed.WebRequests
{
    public class GetValidationParameters : WebRequestBase
    {
        public const string ActionName = "parameters";

        public override string Endpoint => ApiConfig.ValidationEndpoint;

        public GetValidationParameters() : base(ActionName) { }
    }
}
