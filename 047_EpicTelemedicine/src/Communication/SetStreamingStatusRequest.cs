/*
 * Reports a new streaming status for a video visit by sending this request to a remote
 * SetStreamingStatus procedure over a connection from the interconnect context. Context decides
 * the added authentication. A value of 4 (HaikuOrCanto) requires a session token and copies
 * interconnect context values. A value of 3 (MyChartMobile) builds MyChartContextValues from this
 * request's account, joined patient ID, session ID and token, and any other value adds none.
 * Exceptions in the try are traced and become a StreamStatusError (6) response, and the connection
 * is released in finally whatever happens.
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
    public class SetStreamingStatusRequest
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
        public int Context { get; set; }

        [DataMember]
        public string MyChartAccountID { get; set; }

        [DataMember]
        public string MyChartAccountIDType { get; set; }

        [DataMember]
        public string UserRole { get; set; }

        /// <summary>
        /// An int sent unchanged; nothing here checks its range.
        /// </summary>
        [DataMember]
        public int StreamingStatus { get; set; }
        [DataMember]
        public string SessionID { get; set; }
        /// <summary>
        /// Unlike the token on SetConnectionStatusRequest, this one is a DataMember and travels
        /// with the request.
        /// </summary>
        [DataMember]
        public string SessionToken { get; set; }

        public SetStreamingStatusResponse Execute(InterconnectContext icContext)
        {
            SetStreamingStatusResponse response = null;

            // Get connection
            Connection connection = TelemedUtils.GetConnection(icContext);

            // GetConnection sits before this try, so an exception from it is not converted to an
            // error response.
            try
            {
                // Proc declaration with Request and Response
                Command<SetStreamingStatusRequest, SetStreamingStatusResponse> procedure = new Command<SetStreamingStatusRequest, SetStreamingStatusResponse>("Epic.Telemedicine.SetStreamingStatus", connection);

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
                    // JoinPatientID merges the ID with its type for CurrentPatientId.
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

                // StreamStatusError casts to 6 in ErrorID.
                response = new SetStreamingStatusResponse()
                {
                    Error = new Model.Error()
                    {
                        ErrorID = (int)ErrorType.StreamStatusError,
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
