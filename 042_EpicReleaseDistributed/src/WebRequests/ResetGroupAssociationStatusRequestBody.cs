/*
 * Has no members and serves as the body type of ResetGroupAssociationStatusRequest.
 */
namespace Epic.Release.Distributed.WebRequests
{
    public class ResetGroupAssociationStatusRequestBody
    {
    }
}
