// The base of the server responses of the patient-facing commands.
using DorroRio.Communication;

namespace Epic.PatientEngagement.Core.Database.Services
{
    [DataContract]
    public class MyChartDatabaseResponse
    {
    }
}
