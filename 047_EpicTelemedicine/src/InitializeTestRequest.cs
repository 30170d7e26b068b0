
/*
 * Input to Services.InitializeTest. UserRole chooses whether an implicit hangup runs and which
 * user ID type goes to the video services; the other values go to the test session request.
 */
namespace Epic.Telemedicine
{

    public class InitializeTestRequest
    {
        public string PatientID { get; set; }
        public string PatientIDType { get; set; }
        public string VisitTypeId { get; set; }

        public UserRole UserRole { get; set; }

        public string MyChartAccountID { get; set; }

        public string MyChartAccountIDType { get; set; }

        public ClientContext Context { get; set; }

        public string SessionID { get; set; }
    }
}
