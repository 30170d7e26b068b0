/*
 * POST request reporting LifecycleResults to the lifecycle endpoint under the action name
 * "result".
 */
using Epic.Release.Distributed.Lifecycle;

namespace Epic.Release.Distributed.WebRequests;

public class ReportLifecycleResults : PostWebRequestBase<LifecycleResults>
{
    public const string ActionName = "result";

    public override string Endpoint => "api/distributed/v1/lifecycle";

    /// <summary>
    /// Returns POST directly, the same value the base constructor assigns.
    /// </summary>
    public override WebRequestType RequestType => WebRequestType.POST;

    public ReportLifecycleResults(LifecycleResults results)
        : base(ActionName, results)
    {
    }
}
