/*
 * Retrieves upcoming telemedicine appointments through a helper-built command, then casts it back
 * to the typed command to read the response. On failure the error is only traced, and the method
 * returns null, so callers must null-check.
 */
using System;

using DorroRio.Communication;
using DorroRio.Diagnostics;
using Epic.Telemedicine.Model;
using Epic.PatientEngagement.Core.Database.Helpers;

namespace Epic.Telemedicine.Communication
{
    [DataContract]
    public class GetUpcomingTelemedicineAppointmentsRequest
    {
        public GetUpcomingTelemedicineAppointmentsResponse Execute()
        {
            GetUpcomingTelemedicineAppointmentsResponse response = null;

            try
            {
                Command procedure = MyChartCommandHelpers.GenerateCommand<GetUpcomingTelemedicineAppointmentsResponse>(
                    "Epic.PatientEngagement.Telemedicine.GetUpcomingTelemedicineAppointments");

                procedure.Execute();

                // Response
                response = ((Command<GetUpcomingTelemedicineAppointmentsResponse>)procedure).Response;
            }
            catch (Exception e)
            {
                // No fallback response is built here; response keeps its initial null.
                TraceWriter.Write(e.Message);                            
            }

            return response;
        }
    }
}
