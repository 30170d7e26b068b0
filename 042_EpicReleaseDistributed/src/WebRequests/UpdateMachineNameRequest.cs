/*
 * POST to the updates endpoint's updateMachineName action, whose body carries a host name.
 */
namespace Epic.Release.Distributed.WebRequests
{
    public class UpdateMachineNameRequest : PostWebRequestBase<UpdateMachineNameRequestBody>
    {
        public const string ActionName = "updateMachineName";

        public override string Endpoint => "api/distributed/v1/updates";

        public UpdateMachineNameRequest(UpdateMachineNameRequestBody result) : base(ActionName, result) { }
    }
}
