/*
 * Bundles everything the thread-pool callback needs to run one check, because a queued work item
 * receives a single state object. SPHICheckHelper fills it when a check passes CanRun and reads it
 * back in ExecuteCheck.
 */
using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.ApplicationData.StandAloneTables;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    public class ExecuteCheckOptions
    {
        public HIChecksRow CheckRow { get; set; }
        public LatestHIChecksRow LatestRow { get; set; }
        public ResourceDS.ResourceRow Resource { get; set; }
        public ResourceDS.HostRow Host { get; set; }
        /// <summary>
        /// Supplies the previous run time and result that are copied onto the caller before it
        /// executes.
        /// </summary>
        public CheckStatusInfo CheckStatus { get; set; }
        public bool ShouldRunOnDemand { get; set; }
        public bool ShouldRunDependencies { get; set; }
        public LevelOfDetail Level { get; set; }
        public bool IsLowerPriority { get; set; }
    }
}
