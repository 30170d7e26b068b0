/*
 * Sends its CSN and xorgID through a database command built by MyChartCommandHelpers, and returns
 * that command's ClearLocalLVVResponse.
 */
using System;
using DorroRio.Communication;
using Epic.PatientEngagement.Core.Database.Helpers;


namespace Epic.Telemedicine.Communication
{
    [DataContract]
    public class ClearLocalLVVRequest
    {
        [DataMember]
        public string CSN { get; set; }

        [DataMember]
        public string xorgID { get; set; }

        /// <summary>
        /// Clears the LVV when the provider disconnects from a visit.
        /// </summary>
        public ClearLocalLVVResponse Execute()
        {
            // Stays null unless the command runs to completion. Any exception from building or
            // running it is swallowed after its message is traced, so callers get null instead of
            // an exception.
            ClearLocalLVVResponse commandResponse = null;
            try
            {
                var command = MyChartCommandHelpers.GenerateCommand<ClearLocalLVVRequest, ClearLocalLVVResponse>("Epic.PatientEngagement.Telemedicine.ClearLocalLVV");
                command.Request = this;
                command.Execute();
                commandResponse = command.Response;
            }
            catch (Exception exc)
            {
                DorroRio.Diagnostics.TraceWriter.Write(exc.Message);
            }
            return commandResponse;
        }
    }
}
