/*
 * A scheduled-task executer for a forced check-in. It skips the usual readiness test and always
 * checks in, then reports a status code and matching message derived from the action job module's
 * results.
 */
using Epic.Release.Distributed.Install;

namespace Epic.Release.Distributed.RunContext.ScheduledTask
{
    internal class ForcedCheckInExecuter : ScheduledTaskExecuter, IHasStatusCode
    {
        internal ForcedCheckInExecuter(RunContextExecuterInput input) : base(input) { }

        /// <summary>
        /// Uses the same branch order as StatusCode, so each message pairs with one code. Each
        /// property queries the module afresh rather than caching a result.
        /// </summary>
        public string StatusMessage
        {
            get
            {
                if (_input.ClientContext.ActionJobModule.HasAgentBeenUpdated())
                {
                    return "Satellite has been updated. Retry the forced check-in on the higher version.";
                }
                else if (_input.ClientContext.ActionJobModule.GetIfAllResultsCompleted())
                {
                    if (_input.ClientContext.ActionJobModule.GetIfAllResultsSucceeded())
                    {
                        return "The force check-in has completed successfully. There are no outstanding actions to retrieve from Kuiper.";
                    }
                    else
                    {
                        return "Some actions failed. Contact your ECSA and check Kuiper for detailed reports.";
                    }
                }
                else if (!_input.ClientContext.ActionJobModule.GetIfAllResultsSucceeded())
                {
                    return "Some actions failed. Contact your ECSA and check Kuiper for detailed reports.";
                }
                return "Not all actions completed after multiple tries. Contact your ECSA and check Kuiper for detailed reports.";
            }
        }

        /// <summary>
        /// An updated agent takes precedence over any result state. Otherwise, when all results
        /// completed, the code is Success or NotAllActionsSucceeded. When not all completed, it is
        /// NotAllActionsSucceeded if not all succeeded, and NotAllActionsCompleted otherwise. For
        /// example, incomplete results with none failed yield NotAllActionsCompleted.
        /// </summary>
        public DistributedStatusCode StatusCode
        {
            get
            {
                if (_input.ClientContext.ActionJobModule.HasAgentBeenUpdated())
                {
                    return DistributedStatusCode.AgentUpdated;
                }
                else if (_input.ClientContext.ActionJobModule.GetIfAllResultsCompleted())
                {
                    return _input.ClientContext.ActionJobModule.GetIfAllResultsSucceeded() 
                        ? DistributedStatusCode.Success 
                        : DistributedStatusCode.NotAllActionsSucceeded;
                }
                else if (!_input.ClientContext.ActionJobModule.GetIfAllResultsSucceeded())
                {
                    return DistributedStatusCode.NotAllActionsSucceeded;
                }
                return DistributedStatusCode.NotAllActionsCompleted;
            }
        }

        /// <summary>
        /// Replaces the base test (forced-update apps, then check-in stats) so that neither the
        /// stats timing nor an empty app list can suppress the check-in.
        /// </summary>
        protected override bool ShouldCheckIn()
        {
            OnVerbose("Satellite has requested a forced check-in");
            return true;
        }
    }
}
