using Epic.Generation;

namespace Epic.Release.Distributed.ActionJobs
{
    [GeneratePowerShell(Description = StringConstants.DistributedActionTypeFilters, GenerateEnum = false)]
    public enum DistributedActionTypeFilter
    {
        AllActions = 1,

        GroupActions = 2,

        MachineActions = 3
    }
}
