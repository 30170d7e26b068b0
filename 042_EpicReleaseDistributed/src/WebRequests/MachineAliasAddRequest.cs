/*
 * Posts a hostname body to the "machineAliases" action on the updates endpoint to add an alias.
 */
namespace Epic.Release.Distributed.WebRequests
{
    public class MachineAliasAddRequest : PostWebRequestBase<MachineAliasRequestBody>
    {
        public const string ActionName = "machineAliases";

        public override string Endpoint => ApiConfig.UpdateEndpoint;
        
        public MachineAliasAddRequest(MachineAliasRequestBody body) : base(ActionName, body) {}
    }
}
