namespace Epic.Release.Distributed.Install
{
    /// <summary>
    /// Statuscode denoting success or failure at certain points of an install or upgrade
    /// </summary>
    public enum DistributedStatusCode
    {
        /// <summary>
        /// Indicates success while installing Distributed
        /// </summary>
        Success = 0,

        /// <summary>
        /// Indicates failure that errorcode is unknown
        /// </summary>
        UnknownError = -1,

        /// <summary>
        /// Error indicating a failure during the prepare registry step of install
        /// </summary>
        PrepareRegistryError = -5,

        /// <summary>
        /// Error indicating a failure during the creation of install registry information
        /// </summary>
        CreateRegistryInformationError = -10,

        /// <summary>
        /// Error indicating a failure during the copying of install files
        /// </summary>
        CopyInstallFilesError = -20,

        /// <summary>
        /// Error indicating a failure during the setting up of security info
        /// </summary>
        SetUpSecurityInformationError = -30,

        /// <summary>
        /// Error indicating a failure during the creation of Add/Remove program entry
        /// </summary>
        CreateAddRemoveProgramsError = -40,

        /// <summary>
        /// Error indicating a failure during the reading of installation information in the registry
        /// </summary>
        ReadInformationInRegistryError = -50,

        /// <summary>
        /// Error indicating a failure during the set up of the scheduled task
        /// </summary>
        SetUpScheduledTaskError = -60,

        /// <summary>
        /// Error indicating a failure during the set up of the service
        /// </summary>
        SetUpServiceError = -70,

        /// <summary>
        /// Error indicating a failure during activation with server
        /// </summary>
        ActivateWithServerError = -80,

        /// <summary>
        /// Error indicating a failure during authentication with the server
        /// </summary>
        AuthenticateWithServerError = -90,

        /// <summary>
        /// Error indicating a failure during write success
        /// </summary>
        WriteSuccessError = -100,

        /// <summary>
        /// Indicates Cancelled
        /// </summary>
        Cancelled = -10000,

        /// <summary>
        /// Error indicating a failure during terminating processes.
        /// </summary>
        TerminateProcessesError = -10010,

        /// <summary>
        /// Returned when an instance of either the Distributed Deployment Agent or Updater process is already being run.
        /// </summary>
        InstanceRunningError = -10020,

        /// <summary>
        /// Statuscode indicating that no appropriate install exists on the system
        /// </summary>
        CheckInstallPresentError = -10030,

        /// <summary>
        /// Statuscode indicating that the current installation location couldn't be found
        /// </summary>
        GetCurrentInstallLocationError = -10040,

        /// <summary>
        /// Indicates an error while deleting the agent service
        /// </summary>
        DeleteServiceError = -10050,

        /// <summary>
        /// Indicates an error while deleting the agent scheduled task
        /// </summary>
        DeleteScheduledTaskError = -10060,

        /// <summary>
        /// Indicates an error while removing Distributed
        /// </summary>
        DeleteInstallFilesError = -10070,

        /// <summary>
        /// Indicates an error while cleaning up the registry
        /// </summary>
        CleanUpRegistryError = -10080,

        /// <summary>
        /// Indicates that not all actions completed.
        /// </summary>
        NotAllActionsCompleted = -1000,

        /// <summary>
        /// Indicates that not all actions succeeded.
        /// </summary>
        NotAllActionsSucceeded = -1010,

        /// <summary>
        /// Indicates that an agent was updated.
        /// </summary>
        AgentUpdated = -1020
    }
}
