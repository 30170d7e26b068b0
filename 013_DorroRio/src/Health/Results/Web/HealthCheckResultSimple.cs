namespace DorroRio.Health.Results.Web
{
    /// <summary>
    /// The JSON object a web application's health page returns: its overall status.
    /// </summary>
    public class HealthCheckResultSimple
    {
        public HealthCheckStatus Status { get; set; }
    }
}
