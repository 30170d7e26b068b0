using System;

namespace Epic.Release.Distributed.ActionData
{
    [Flags]
    public enum CodeActionContextRequirements
    {
        None = 0,
        DistributedActionJob = 0x1,
        DistributedActionWorkerContext = 0x2,
        IsDowntimeTolerant = 0x4,
    }
}
