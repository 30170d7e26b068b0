namespace Epic.EnterpriseServices.Distributed
{
    /// <summary>
    /// The JSON answer of an instance's health-check endpoint: the overall verdict and the parts it rests on.
    /// </summary>
    public class HealthCheckModel
    {
        public bool OverallSuccess { get; set; }

        public bool ServiceRunning { get; set; }

        public bool WebServicesOkay { get; set; }

        public bool QueuesOkay { get; set; }
    }
}
