/*
 * Authenticated ping request; only the action name, endpoint and authentication flag differ from
 * the base request.
 */
namespace Epic.Release.Distributed.WebRequests;

public class PingAuthenticated : WebRequestBase
{
    public const string ActionNameConstant = "pingAuthenticated";

    public PingAuthenticated() : base(ActionNameConstant)
    {
    }

    public override bool AuthenticationRequired => true;

    public override string Endpoint => "api/distributed/v1/ping";
}
