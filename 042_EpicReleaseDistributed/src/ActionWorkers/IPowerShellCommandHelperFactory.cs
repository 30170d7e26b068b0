namespace Epic.Release.Distributed.ActionWorkers
{
    /// <summary>
    /// Interface to get a new PowerShell Command helper
    /// </summary>
    internal interface IPowerShellCommandHelperFactory
    {
        ///<summary>
        /// Get a new PowerShell Command helper
        ///</summary>
        IPowerShellCommandHelper GetPowerShellCommandHelper();
    }
}
