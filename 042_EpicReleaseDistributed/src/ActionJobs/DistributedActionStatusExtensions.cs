namespace Epic.Release.Distributed.ActionJobs
{
    public static class DistributedActionStatusExtensions
    {
        /// <summary>
        /// Check if a jobs status signals a completion with errors
        /// </summary>
        public static bool IsErrorStatus(this DistributedActionStatus status)
        {
            // The failing statuses, as DistributedResult reports them: jobs that gave up after their
            // attempts count as errors, not as completions.
            switch (status)
            {
                case DistributedActionStatus.Error:
                case DistributedActionStatus.FailedWithIgnorableWarnings:
                case DistributedActionStatus.MaxAttemptsReached:
                case DistributedActionStatus.MaxAttemptsWithIgnorableWarnings:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Check if a jobs status signals a valid completion
        /// </summary>
        public static bool IsCompleteStatus(this DistributedActionStatus status)
        {
            // Warning and Skipped count as valid completions alongside Success. No status is both
            // complete and an error.
            switch (status)
            {
                case DistributedActionStatus.Warning:
                case DistributedActionStatus.Success:
                case DistributedActionStatus.Skipped:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Check if a jobs status signals that it is still waiting
        /// </summary>
        public static bool IsWaitingStatus(this DistributedActionStatus status)
        {
            // A status outside all three sets returns false from every check. ServerBusy is
            // treated like AwaitingAction.
            return status == DistributedActionStatus.AwaitingAction
                || status == DistributedActionStatus.ServerBusy;
        }
    }
}
