namespace DorroRio.Health.Results.Web
{
    /// <summary>
    /// The overall outcome a web application's health page reports.
    /// </summary>
    public enum HealthCheckStatus
    {
        /// <summary>Every check passed.</summary>
        Ok,

        /// <summary>A check reported a warning.</summary>
        Warning,

        /// <summary>A check reported an error.</summary>
        Error,

        /// <summary>The run ended before every check finished; the finished ones passed.</summary>
        Abandoned,

        /// <summary>The health page could not be reached.</summary>
        CouldNotResolve
    }
}
