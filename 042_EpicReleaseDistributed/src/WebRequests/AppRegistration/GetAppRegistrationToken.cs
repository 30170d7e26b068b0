/*
 * Builds a POST to the application registration endpoint under the getregtoken action name, with a
 * body that carries the environment id and application name given to the constructor.
 */
namespace Epic.Release.Distributed.WebRequests.AppRegistration
{
    public class GetAppRegistrationToken : PostWebRequestBase<GetAppRegistrationTokenInput>
    {
        public const string ActionName = "getregtoken";
        public override string Endpoint => "api/distributed/v1/applicationRegistration";

        public GetAppRegistrationToken(int environmentId, string applicationName) : base(ActionName, new GetAppRegistrationTokenInput { ApplicationName = applicationName, EnvironmentId = environmentId })
        {
        }

        public override string ToString()
        {
            return "Get client registration token.";
        }
    }
}
