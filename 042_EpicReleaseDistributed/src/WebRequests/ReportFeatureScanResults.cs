/*
 * POST request reporting FeatureScanResults to the feature endpoint; the lifecycle report uses the
 * same action name "result" but a different endpoint.
 */
using Epic.Release.Distributed.Feature;

namespace Epic.Release.Distributed.WebRequests;

public class ReportFeatureScanResults : PostWebRequestBase<FeatureScanResults>
{
    public const string ActionName = "result";

    public override string Endpoint => "api/distributed/v1/feature";

    public ReportFeatureScanResults(FeatureScanResults results)
        : base(ActionName, results)
    {
    }
}
