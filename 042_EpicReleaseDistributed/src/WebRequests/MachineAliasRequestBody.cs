/*
 * Body for the machine alias add and delete requests, carrying only the hostname; a null hostname
 * is not rejected.
 */
namespace Epic.Release.Distributed.WebRequests
{
    public class MachineAliasRequestBody
    {
        public MachineAliasRequestBody(string hostname)
        {
            Hostname = hostname;
        }
        
        public string Hostname { get; set; }
    }
}
