
/*
 * Input to Services.SetConnectionStatus, which forwards most of these values to the session
 * service. Only a Hangup status leads to device action, and only there is IsTestMode passed to the
 * video portal; other statuses just update the session. Initialize also builds this object to end
 * a session after a failed connect, and leaves IsTestMode, SessionToken, Browser and
 * OperatingSystem unset.
 */
namespace Epic.Telemedicine
{
    using System;

    public class SetConnectionStatusRequest
    {
        public string PatientID { get; set; }

        public string PatientIDType { get; set; }

        public string Dat { get; set; }

        public string Csn { get; set; }

        public string VideoVisitKey { get; set; }

        public ConnectionStatus ConnectionStatus { get; set; }

        public string ExternalID { get; set; }

        public ClientContext Context { get; set; }

        /// <summary>
        /// this needs to be included since added it in InitializeRequest (hangup request)
        /// </summary>
        public UserRole UserRole { get; set; }

        public string MyChartAccountID { get; set; }

        public string MyChartAccountIDType { get; set; }

        public string SessionID { get; set; }

        public string SessionToken { get; set; }

        public bool IsTestMode { get; set; }

        public bool IsProxyForHardEndpoint { get; set; }

        public string ProxyDeviceID { get; set; }

        public Browser Browser { get; set; }

        public OperatingSystem OperatingSystem { get; set; }

    }
}
