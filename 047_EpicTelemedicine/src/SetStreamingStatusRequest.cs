
/*
 * Input to Services.SetStreamingStatus, which sends every property to the session service.
 * StreamingStatus goes as its integer value, and UserRole goes as its numeric value in text form.
 */
namespace Epic.Telemedicine
{

    public class SetStreamingStatusRequest
    {
        public string PatientID { get; set; }
        public string Csn { get; set; }

        public string PatientIDType { get; set; }

        public string Dat { get; set; }

        public string VideoVisitKey { get; set; }

        public ClientContext Context { get; set; }

        public string MyChartAccountID { get; set; }

        public string MyChartAccountIDType { get; set; }

        public UserRole UserRole { get; set; }

        public ControlSignals StreamingStatus { get; set; }

        public string SessionID { get; set; }

        public string SessionToken { get; set; }
    }
}
