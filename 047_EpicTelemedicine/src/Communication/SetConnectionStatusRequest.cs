/*
 * Reports a connection status change for a video visit by sending this request to a remote
 * SetConnectionStatus procedure over a connection from the interconnect context. Alongside the
 * visit keys it carries the new status, proxy device details, and the client's browser and
 * operating system. Context picks the authentication: 4 (HaikuOrCanto) checks for a session token
 * and copies interconnect context values, 3 (MyChartMobile) builds MyChartContextValues from this
 * request's fields, and other values add none. Exceptions in the try become a
 * SetConnectionStatusError (3) response, and the connection is released in finally.
 */
using System;

using DorroRio.Communication;
using DorroRio.Context;
using DorroRio.Diagnostics;
using DorroRio.Extensions;
using Epic.PatientEngagement.Core.Context;
using Epic.ServiceModel;

namespace Epic.Telemedicine.Communication
{
    [DataContract]
    public class SetConnectionStatusRequest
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

        /// <summary>
        /// An int sent as is; nothing here limits it to the ConnectionStatus values 0 (Other) to 3
        /// (JoinWaitRoom).
        /// </summary>
        [DataMember]
        public int ConnectionStatus { get; set; }

        [DataMember]
        public string ExternalID { get; set; }

        [DataMember]
        public int Context { get; set; }

        [DataMember]
        public string MyChartAccountID { get; set; }

        [DataMember]
        public string MyChartAccountIDType { get; set; }

        [DataMember]
        public string UserRole { get; set; }

        [DataMember]
        public string SessionID { get; set; }

        /// <summary>
        /// Not marked DataMember, so a data contract serializer skips it; the MyChartMobile branch
        /// passes whatever value it holds as SessionToken.
        /// </summary>
        public string SessionToken { get; set; }

        [DataMember]
        public bool IsProxyForHardEndpoint { get; set; }

        [DataMember]
        public string ProxyDeviceID { get; set; }
        
        [DataMember]
        public Browser Browser { get; set; }

        /// <summary>
        /// Resolves to the OperatingSystem enum in Epic.Telemedicine, which wins over
        /// System.OperatingSystem because enclosing namespaces are searched before the imported
        /// System namespace.
        /// </summary>
        [DataMember]
        public OperatingSystem OperatingSystem { get; set; }

        public SetConnectionStatusResponse Execute(InterconnectContext icContext)
        {
            SetConnectionStatusResponse response = null;

            // Get connection
            Connection connection = TelemedUtils.GetConnection(icContext);

            try
            {
                // Proc declaration with Request and Response
                Command<SetConnectionStatusRequest, SetConnectionStatusResponse> procedure = new Command<SetConnectionStatusRequest, SetConnectionStatusResponse>("Epic.Telemedicine.SetConnectionStatus", connection);

                procedure.Request = this;

                // Check for Haiku or Canto context
                if (this.Context == (int)ClientContext.HaikuOrCanto)
                {
                    // Validate session token
                    icContext.CheckSessionTokenPresence();

                    // Add context values to the command
                    icContext.AddContextValues(procedure);
                }
                else if (this.Context == (int)ClientContext.MyChartMobile)
                {
                    // Combines PatientID with PatientIDType into the value used as
                    // CurrentPatientId.
                    string cleanPatientID = TelemedUtils.JoinPatientID(this.PatientID, this.PatientIDType);

                    procedure.ContextValues["__MyChartContext"] = new MyChartContextValues
                    {                        
                        AccountID = this.MyChartAccountID,
                        CurrentPatientId = cleanPatientID,                        
                        SessionNumber = this.SessionID,
                        SessionToken = this.SessionToken
                    };
                }

                // Execute
                procedure.Execute();

                // Response
                response = procedure.Response;
            }
            catch (Exception e)
            {                
                TraceWriter.Write(e.Message);

                // Uses SetConnectionStatusError (3) rather than the generic TelemedError.
                response = new SetConnectionStatusResponse()
                {
                    Error = new Model.Error()
                    {
                        ErrorID = (int)ErrorType.SetConnectionStatusError,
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
