/*
 * Holds a flag and a workstation id, both set once in the constructor and read-only afterwards.
 */
namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    internal class WorkstationInformation
    {
        public WorkstationInformation(bool useComputerName, string workstationId)
        {
            UseComputerName = useComputerName;
            WorkstationId = workstationId;
        }

        public bool UseComputerName { get; }
        public string WorkstationId { get; }
    }
}
