/*
 * Pairs an optional action status with an untyped result object; a null Status means none was set.
 */
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.ActionJobs
{
    public class DistributedOperationResult : IDistributedOperationResult
    {
        public DistributedActionStatus? Status { get; set; }

        public object Result { get; set; }
    }
}
