/*
 * Posts the new agent version under the "agentInstallSuccess" action, using the endpoint the base
 * class defaults to.
 */
namespace Epic.Release.Distributed.WebRequests
{
    public class ReportAgentInstallSuccess : PostWebRequestBase<ReportAgentInstallSuccessRequest>
    {
        public const string ActionName = "agentInstallSuccess";

        public ReportAgentInstallSuccess(ReportAgentInstallSuccessRequest bodyData) : base(ActionName, bodyData) {}
    }
}
