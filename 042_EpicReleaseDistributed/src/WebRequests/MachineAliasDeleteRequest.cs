/*
 * Posts the same hostname body to "machineAliases/delete" on the updates endpoint; the extra path
 * segment is part of the action name.
 */
namespace Epic.Release.Distributed.WebRequests
{
    public class MachineAliasDeleteRequest : PostWebRequestBase<MachineAliasRequestBody>
    {
        public const string ActionName = "machineAliases/delete";

        public override string Endpoint => ApiConfig.UpdateEndpoint;

        public MachineAliasDeleteRequest(MachineAliasRequestBody body) : base(ActionName, body) {}
    }
}
