/*
 * Fetches notification option settings through a command built by MyChartCommandHelpers, with no
 * request body and no connection handling of its own. The untyped Command is cast back to
 * Command<GetNotificationOptionsResponse> to read its response. Any exception inside the try,
 * including one from that cast, yields a response carrying TelemedError (1).
 */
using System;

using DorroRio.Communication;
using DorroRio.Diagnostics;
using Epic.Telemedicine.Model;
using Epic.PatientEngagement.Core.Database.Helpers;

namespace Epic.Telemedicine.Communication
{
    [DataContract]
    public class GetNotificationOptionsRequest
    {
        public GetNotificationOptionsResponse Execute()
        {
            GetNotificationOptionsResponse response = null;

            try
            {
                Command procedure = MyChartCommandHelpers.GenerateCommand<GetNotificationOptionsResponse>("Epic.PatientEngagement.Telemedicine.GetNotificationOptions", false);

                procedure.Execute();

                // Response
                response = ((Command<GetNotificationOptionsResponse>)procedure).Response;
            }
            catch (Exception e)
            {
                TraceWriter.Write(e.Message);
                response = new GetNotificationOptionsResponse()
                {
                    Error = new Model.Error()
                    {
                        ErrorID = (int)ErrorType.TelemedError,
                        ErrorDescription = e.Message
                    }
                };
            }

            return response;
        }
    }
}
