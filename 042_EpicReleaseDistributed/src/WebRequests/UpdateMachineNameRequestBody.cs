/*
 * Request body with a single optional host name, null when unset.
 */
namespace Epic.Release.Distributed.WebRequests
{
    public class UpdateMachineNameRequestBody
    {
        public string? Hostname { get; set; }
    }
}
