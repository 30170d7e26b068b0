namespace Epic.Release.Distributed.ActionWorkers
{
    /// <summary>
    /// Creates a IPowerShellCommandHelper based on the ExecutionHost setting
    /// </summary>
    internal class PowerShellCommandHelperFactory : IPowerShellCommandHelperFactory
    {
        /// <summary>
        /// Gets a PowerShellCommandHelper.
        /// </summary>
        /// <returns>A PowerShellCommandHelper.</returns>
        public IPowerShellCommandHelper GetPowerShellCommandHelper()
        {
            // A new helper is created on each call, so no subscriptions or state are shared
            // between script runs.
            return new PowerShellCommandHelper();
        }
    }
}
