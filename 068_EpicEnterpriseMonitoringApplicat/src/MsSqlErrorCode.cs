/*
 * Names SQL Server error numbers as they appear in SqlException.Number, so callers can compare
 * against a named member instead of a literal.
 */
namespace Epic.EnterpriseMonitoring.ApplicationData
{

    /// <summary>
    /// MS-SQL error codes
    /// </summary>    
    public enum MsSqlErrorCode
    {
        /// <summary>
        /// -2 is the number the client library reports for a command timeout.
        /// </summary>
        Timeout = -2,

        ConnectionTimeout = 11,

        Deadlock = 1205,

        PrimaryKey = 2627,

        ForeignKey = 547,

        ObjectName = 208,

        TransportLevelAborted = 10053,
        TransportLevelClosed = 10054,
        ConnectionAttemptFailed = 10060,

        NoProcessPipe = 233,

        ErrorDuringLogin = 64,

        PipeHasEnded = 109,

        KillState = 596,

        LoginFailed = 4060,

        BatchAborted = 3980,

        CannotFindStoredProcedure = 2812
    }
}
