
/*
 * Input to Services.Initialize, which sends most of these values to the session service. If
 * connecting fails afterward, Initialize reuses them to build the hangup request that ends the
 * session.
 */
namespace Epic.Telemedicine
{
    public class InitializeRequest
    {
        public string Dat { get; set; }

        public string Csn { get; set; }

        public string PatientID { get; set; }

        public string PatientIDType { get; set; }

        public ClientContext Context { get; set; }

        public string Name { get; set; }

        public string PrcID { get; set; }

        public UserRole UserRole { get; set; }

        public string MyChartAccountID { get; set; }

        public string MyChartAccountIDType { get; set; }

        public string SessionID { get; set; }

        public string SessionToken { get; set; }

        public bool IsProxyForHardEndpoint { get; set; }

        public string ProxyDeviceID { get; set; }
    }
}
