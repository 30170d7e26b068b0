/*
 * Reports camera, microphone or speaker problems for a visit, with the client's browser and
 * operating system, to a remote UpdateHardwareStatus procedure over a connection from the
 * interconnect context. Only Context 4 (HaikuOrCanto) changes the call, adding a session token
 * check and the interconnect context values. Unlike the streaming and connection status requests
 * there is no MyChartMobile branch, so 3 sends no context. Exceptions in the try become a
 * TelemedError (1) response, and the connection is released in finally.
 */
using System;


using DorroRio.Communication;
using DorroRio.Context;
using DorroRio.Diagnostics;
using DorroRio.Extensions;
using Epic.ServiceModel;

namespace Epic.Telemedicine.Communication
{
    [DataContract]
    public class UpdateHardwareStatusRequest
    {
        [DataMember]
        public string PatientID { get; set; }

        [DataMember]
        public string PatientIDType { get; set; }

        [DataMember]
        public string Dat { get; set; }

        [DataMember]
        public string Csn { get; set; }

        [DataMember]
        public string VideoVisitKey { get; set; }

        [DataMember]
        public string UserRole { get; set; }

        [DataMember]
        public string UserID { get; set; }

        [DataMember]
        public string UserIDType { get; set; }

        [DataMember]
        public string MyChartAccountID { get; set; }

        [DataMember]
        public string MyChartAccountIDType { get; set; }

        [DataMember]
        public int Context { get; set; }

        [DataMember]
        public string SessionID { get; set; }

        /// <summary>
        /// An int sent as is; HardwareStatus values are distinct powers of two, so for example 5
        /// decodes only as CameraFailure (1) plus SpeakerFailure (4).
        /// </summary>
        [DataMember]
        public int HardwareStatus { get; set; }

        [DataMember]
        public Browser Browser { get; set; }

        /// <summary>
        /// Resolves to the Epic.Telemedicine OperatingSystem enum, which shadows
        /// System.OperatingSystem from the imported System namespace.
        /// </summary>
        [DataMember]
        public OperatingSystem OperatingSystem { get; set; }        

        public UpdateHardwareStatusResponse Execute(InterconnectContext icContext)
        {
            UpdateHardwareStatusResponse response = null;

            // Get connection
            Connection connection = TelemedUtils.GetConnection(icContext);

            // The connection is obtained before this try, so a GetConnection exception reaches the
            // caller.
            try
            {
                // Proc declaration with Request and Response
                Command<UpdateHardwareStatusRequest, UpdateHardwareStatusResponse> procedure = new Command<UpdateHardwareStatusRequest, UpdateHardwareStatusResponse>("Epic.Telemedicine.UpdateHardwareStatus", connection);

                procedure.Request = this;

                // Check for Haiku or Canto context
                if (this.Context == (int)ClientContext.HaikuOrCanto)
                {
                    // Validate session token
                    icContext.CheckSessionTokenPresence();

                    // Add context values to the command
                    icContext.AddContextValues(procedure);
                }                

                // Execute
                procedure.Execute();

                // Response
                response = procedure.Response;
            }
            catch (Exception e)
            {
                TraceWriter.Write(e.Message);

                response = new UpdateHardwareStatusResponse()
                {
                    Error = new Model.Error()
                    {
                        ErrorID = (int)ErrorType.TelemedError,
                        ErrorDescription = e.Message
                    }
                };                
            }
            finally
            {
                if (connection != null)
                {
                    connection.Release();
                }
            }

            return response;
        }
    }
}
