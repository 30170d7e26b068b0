namespace Epic.Release.Distributed.WebRequests.AppRegistration
{
    /// <summary>
    /// The body of the request for an application's registration token: the application and its environment.
    /// </summary>
    public class GetAppRegistrationTokenInput
    {
        public string ApplicationName { get; set; }

        public int EnvironmentId { get; set; }
    }
}
