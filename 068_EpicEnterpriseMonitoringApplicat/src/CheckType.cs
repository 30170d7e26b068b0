namespace Epic.EnterpriseMonitoring.ApplicationData 
{
    /// <summary>
    /// Category of the check based on how it runs.
    /// </summary>
    public enum CheckType
    {
        /// <summary>
        /// Check runs locally on the resource itself, for example +Analyze processes.
        /// </summary>
        Local = 0,
        
        /// <summary>
        /// Check runs remotely on a windows machine to validate settings on another resource.
        /// </summary>
        WindowsRemote = 0x01,

        /// <summary>
        /// Check runs remotely on a cache to validate settings on another resource.
        /// </summary>
        CacheRemote = 0x02,

        /// <summary>
        /// Check runs remotely to validate EPS settings on another resource.
        /// </summary>
        EPSRemote = 0x04,

        /// <summary>
        /// Check runs remotely to validate Blood Component Administration settings on another resource.
        /// </summary>
        BCARemote = 0x08,

        /// <summary>
        /// Check runs remotely to validate Welcome settings on another resource.
        /// </summary>
        WelcomeRemote = 0x10,

        /// <summary>
        /// Check runs on a web app server to validate the startup.
        /// </summary>
        WebApp = 0x20,
        // Members its callers in other versions use.
        Windows = 0x40,
        WindowsEventLog = 0x80,
        WindowsPerfCounters = 0x100,
        WindowsRegistryKeyCount = 0x200,
        WindowsProcess = 0x400,
        Cache = 0x800,
        Remote = 0x1000,
        Server = 0x2000,
        Log = 0x4000,
        Query = 0x8000,
        DatabaseCheckFromVm = 0x10000
    }

}
