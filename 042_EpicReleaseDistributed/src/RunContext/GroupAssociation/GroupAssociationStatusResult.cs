namespace Epic.Release.Distributed.RunContext.GroupAssociation
{
    /// <summary>
    /// NoMatchingMachine is -1, so a test of result &gt; 0 is true only for Success.
    /// </summary>
    public enum GroupAssociationStatusResult
    {
        /// <summary>
        /// Indicates that the registered client machine GUID does not match the machine and a job to backup and reset the client is required.
        /// </summary>
        NoMatchingMachine = -1,

        /// <summary>
        /// Indicates the machine is not valid for reseting group association
        /// </summary>
        MachineNotValidForReset = 0,

        /// <summary>
        /// Indicates the process completed successfully.
        /// </summary>
        Success = 1,
    }
}
