namespace Epic.Release.Distributed.WebRequests.AppRegistration
{
    /// <summary>
    /// The body of <see cref="GetAppRegistrationToken"/>: the application and environment a registration token is asked for.
    /// </summary>
    public class GetAppRegistrationTokenInput
    {
        public int EnvironmentId { get; set; }

        public string ApplicationName { get; set; }
    }
}
