using System;
using Epic.Generation;

namespace Epic.Release.Distributed.ActionJobs.BackwardsCompatable
{
    /// <summary>
    /// Use only for backwards compatability with objects saved / serialized prior to May 1, 2020.
    /// </summary>
    [GenerateWorkflow]
    [Flags]
    [Serializable]
    public enum DistributedActionStatusNov2019 : short
    {
        None = 0,
        Created = 1,
        Sent = 2, // Sent to worker
        ServerBusy = 3,
        Error = 4,
        Warning = 5,
        Success = 6,
        MaxAttemptsReached = 7,
        ManualRetry = 8
    }
}
