using Epic.Release.Distributed.ActionJobs;

namespace Epic.Reporting.Analytical.Warehouse.Distributed
{
    /// <summary>
    /// The status of the after install actions for the distributed action.
    /// </summary>
    public class CaboodleExeResult
    {
        /// <summary>
        /// Status code from an exe action.
        /// </summary>
        public int? SuccessStatusCode { get; set; }

        /// <summary>
        /// The status of a distributed action.
        /// </summary>
        public DistributedActionStatus? ActionStatus { get; set; }

        /// <summary>
        /// Whether we should skip the rest of the actions.
        /// </summary>
        public bool ShouldSkipOtherActions { get; set; }
    }
}
