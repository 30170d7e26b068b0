namespace Epic.Release.Distributed.RunContext.Service
{
    /// <summary>
    /// Keeps constants visible to the top level of deployment module in case they need to be passed
    /// into the exectuable as arugments.
    /// </summary>
    public static class DistributedServiceConstants
    {
        /// <summary>
        /// The interval in minutes in which the client should run.
        /// </summary>
        public const int RunIntervalMinutes = 1;

        /// <summary>
        /// The minimum interval that can be set as the service run interval.
        /// </summary>
        public const int MinimumCheckInIntervalMinutes = 1;

        /// <summary>
        /// The maximum interval that can be set as the service run interval.
        /// </summary>        
        public const int MaximumCheckInIntervalMinutes = 20;

        /// <summary>
        /// The default interval that can be set as the service run interval.
        /// </summary>        
        public const int DefaultCheckInIntervalMinutes = 1;
    }
}
