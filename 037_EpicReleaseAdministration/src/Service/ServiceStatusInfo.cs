namespace Epic.Release.Administration.Service
{
    /// <summary>
    /// A structure containing information about a service.
    /// </summary>
    public class ServiceStatusInfo
    {
        /// <summary>
        /// Initializes a new instance of the ServiceStatusInfo class.
        /// </summary>
        /// <param name="service">The name of the service.</param>
        public ServiceStatusInfo(string service)
        {
            // Status starts as Unknown, so failure paths that set only ErrorMessage still report
            // Unknown. ErrorMessage stays null when there is no error, and callers test it with
            // IsNullOrEmpty.
            this.ServiceName = service;
            this.Status = ServiceStatus.Unknown;
        }

        /// <summary>
        /// Gets or sets the name of the service.
        /// </summary>
        public string ServiceName { get; set; }

        /// <summary>
        /// Gets or sets the status of the service.
        /// </summary>
        public ServiceStatus Status { get; set; }

        /// <summary>
        /// Gets or sets the startup type of the service.
        /// </summary>
        public ServiceStartupType StartupType { get; set; }

        /// <summary>
        /// Gets or sets the error that was raised while attempting to assess the status, if any.
        /// </summary>
        public string ErrorMessage { get; set; }
    }
}
