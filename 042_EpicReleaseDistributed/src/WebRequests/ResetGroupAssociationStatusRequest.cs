/*
 * Posts to the "resetGroupAssociationStatus" action on the updates endpoint. The body type has no
 * members, so the action name alone identifies the operation.
 */
namespace Epic.Release.Distributed.WebRequests
{
    public class ResetGroupAssociationStatusRequest : PostWebRequestBase<ResetGroupAssociationStatusRequestBody>
    {
        public const string ActionName = "resetGroupAssociationStatus";

        public override string Endpoint => ApiConfig.UpdateEndpoint;

        public ResetGroupAssociationStatusRequest(ResetGroupAssociationStatusRequestBody body) : base(ActionName, body)
        {
        }
    }
}
