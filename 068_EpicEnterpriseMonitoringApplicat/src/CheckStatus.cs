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
        NotSupported = 0x08,
        // Members its callers in other versions use.
        Unknown = 0x10,
        NotApplicable = 0x20,
        Valid = 0x40,
        BAD = 0x80,
        error = 0x100,
        exception = 0x200,
        ok = 0x400,
        inconclusive = 0x800,
        Indeterminate = 0x1000,
        Success = 0x2000,
        ConfigurationError = 0x4000,
        FatalError = 0x8000,
        NotSupportedOnClient = 0x10000,
        UnknownException = 0x20000
    }
}
