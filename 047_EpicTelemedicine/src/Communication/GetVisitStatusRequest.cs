using System;
using DorroRio.Communication;
using Epic.PatientEngagement.Core.Database.Helpers;

namespace Epic.Telemedicine.Communication
{
    [DataContract]
    public class GetVisitStatusRequest
    {
        [DataMember]
        public string CSN { get; set; }

        /// <summary>
        /// Checks if the visit still exists in the telemedicine database and is not cancelled/end, in which case it will be removed
        /// </summary>
        public GetVisitStatusResponse Execute()
        {
            // Left null if the command throws, so callers must check for null before reading
            // Exists or IsActive.
            GetVisitStatusResponse commandResponse = null;
            try
            {
                var command = MyChartCommandHelpers.GenerateCommand<GetVisitStatusRequest, GetVisitStatusResponse>("Epic.PatientEngagement.Telemedicine.GetVisitStatus");
                command.Request = this;
                command.Execute();
                commandResponse = command.Response;
            }
            catch (Exception exc)
            {
                // Only the message is traced, and the exception is not rethrown.
                DorroRio.Diagnostics.TraceWriter.Write(exc.Message);
            }
            return commandResponse;
        }
    }
}
