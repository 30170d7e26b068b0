// The patient session a command runs for, sent in its context values ("__MyChartContext").
using DorroRio.Communication;

namespace Epic.PatientEngagement.Core.Context
{
    [DataContract]
    public class MyChartContextValues
    {
        [DataMember]
        public string AccountID { get; set; }

        [DataMember]
        public string CurrentPatientId { get; set; }

        [DataMember]
        public string SessionNumber { get; set; }

        [DataMember]
        public string SessionToken { get; set; }
    }
}
