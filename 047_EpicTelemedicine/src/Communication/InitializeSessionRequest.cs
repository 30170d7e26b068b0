/*
 * Starts a telemedicine session by sending this object, with all its DataMember fields, to a
 * remote InitializeSession procedure over a connection from the interconnect context. Context
 * selects how the call is authenticated. A value of 4 (HaikuOrCanto) requires a session token on
 * the interconnect context and copies its values onto the command. A value of 3 (MyChartMobile)
 * builds a MyChartContextValues entry from this request's own account, patient, session ID and
 * token, and any other value adds nothing. Failures after the connection is obtained become a
 * TelemedError response, and the connection is released in finally.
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
    public class InitializeSessionRequest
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
        public string UserRole { get; set; }        

        [DataMember]
        public string UserID { get; set; }

        [DataMember]
        public string UserIDType { get; set; }

        [DataMember]
        public string MyChartAccountID { get; set; }

        [DataMember]
        public string MyChartAccountIDType { get; set; }

        /// <summary>
        /// An int compared to ClientContext; 1, 2 or an unset 0 send the request without extra
        /// context.
        /// </summary>
        [DataMember]
        public int Context { get; set; }

        [DataMember]
        public string SessionID { get; set; }
        [DataMember]
        public string SessionToken { get; set; }

        [DataMember]
        public bool IsProxyForHardEndpoint { get; set; }

        [DataMember]
        public string ProxyDeviceID { get; set; }

        public InitializeSessionResponse Execute(InterconnectContext icContext)
        {
            InitializeSessionResponse response = null;

            // Get connection
            Connection connection = TelemedUtils.GetConnection(icContext);

            // The connection is fetched outside this try, so an exception from GetConnection
            // propagates to the caller.
            try
            {
                // Proc declaration with Request and Response
                Command<InitializeSessionRequest, InitializeSessionResponse> procedure = new Command<InitializeSessionRequest, InitializeSessionResponse>("Epic.Telemedicine.InitializeSession", connection);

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
                    // TelemedUtils.JoinPatientID combines the patient ID and its type into the
                    // value used as CurrentPatientId.
                    string cleanPatientID = TelemedUtils.JoinPatientID(this.PatientID, this.PatientIDType);                

                    // Stored under the fixed key __MyChartContext; only the account ID goes in,
                    // not MyChartAccountIDType.
                    procedure.ContextValues["__MyChartContext"] = new MyChartContextValues
                    {
                        // Pass AccountID to context only for MyChart                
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

                response = new InitializeSessionResponse()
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
                // The null check covers a null GetConnection result; Release runs whether Execute
                // succeeded or threw.
                if (connection != null)
                {
                    connection.Release();
                }
            }

            return response;
        }
    }
}
