namespace Epic.EnterpriseMonitoring.ApplicationData 
{
    /// <summary>
    /// Neither and/or combination value based on multiple configuration checks
    /// status.
    /// </summary>
    [System.Flags]
    public enum CheckStatus
    {
        /// <summary>
        /// Undetermined
        /// </summary>
        Undetermined = 0x00,

        /// <summary>
        /// Pass
        /// </summary>
        Pass = 0x01,

        /// <summary>
        /// Fail
        /// </summary>
        Fail = 0x02,

        /// <summary>
        /// Unable to determine
        /// </summary>
        UnableToDetermine = 0x04,

        /// <summary>
        /// Not supported
        /// </summary>
        NotSupported = 0x08
    }
}
