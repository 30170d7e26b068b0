/*
 * Wraps a CSN in a request, runs it as a generated database command and returns the provider
 * status response.
 */
using System;
using DorroRio.Communication;
using Epic.PatientEngagement.Core.Database.Helpers;


namespace Epic.Telemedicine.Communication
{
    [DataContract]
    public class GetProviderStatusRequest
    {
        [DataMember]
        public string CSN { get; set; }

        /// <summary>
        /// Checks whether the provider is still connected to a visit or not.
        /// </summary>
        public GetProviderStatusResponse Execute()
        {
            // Left null if building or running the command throws. The exception is swallowed
            // after its message is traced, so callers must check for null before reading
            // IsProviderConnected.
            GetProviderStatusResponse commandResponse = null;
            try
            {
                var command = MyChartCommandHelpers.GenerateCommand<GetProviderStatusRequest, GetProviderStatusResponse>("Epic.Telemedicine.GetProviderStatus");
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
