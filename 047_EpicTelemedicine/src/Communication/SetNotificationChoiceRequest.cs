/*
 * Saves the patient's notification choices, the email and SMS flags with the address and number,
 * by sending this object as the request of a helper-built typed command. No connection or client
 * context is handled here; the helper supplies the command. Any exception inside the try is traced
 * and turned into a response carrying TelemedError (1).
 */
using System;

using DorroRio.Communication;
using DorroRio.Diagnostics;
using Epic.Telemedicine.Model;
using Epic.PatientEngagement.Core.Database.Helpers;

namespace Epic.Telemedicine.Communication
{
    [DataContract]
    public class SetNotificationChoiceRequest
    {
        [DataMember]
        public string EmailAddress { get; set; }

        [DataMember]
        public string PhoneNumber { get; set; }

        [DataMember]
        public bool SendEmail { get; set; }

        [DataMember]
        public bool SendSMS { get; set; }

        public SetNotificationChoiceResponse Execute()
        {
            SetNotificationChoiceResponse response = null;

            try
            {
                Command<SetNotificationChoiceRequest, SetNotificationChoiceResponse> procedure = MyChartCommandHelpers.GenerateCommand<SetNotificationChoiceRequest, SetNotificationChoiceResponse>("Epic.PatientEngagement.Telemedicine.SetNotificationChoice", false);

                // Request is assigned before Execute so the call carries these choices.
                procedure.Request = this;

                procedure.Execute();

                // Response
                response = procedure.Response;
            }
            catch (Exception e)
            {
                TraceWriter.Write(e.Message);
                response = new SetNotificationChoiceResponse()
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
