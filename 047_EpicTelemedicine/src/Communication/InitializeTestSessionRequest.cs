/*
 * Starts a test session by sending this request, including its visit type, to a remote
 * InitializeTestSession procedure over a connection from the interconnect context. Unlike the
 * regular session request, Context travels only as data and is never checked here. No session
 * token check or context values are added for any client. Exceptions inside the try become a
 * TelemedError response, and the connection is released in finally.
 */
using System;

using DorroRio.Communication;
using DorroRio.Diagnostics;
using Epic.Telemedicine.Model;
using Epic.ServiceModel;

namespace Epic.Telemedicine.Communication
{
    [DataContract]
    public class InitializeTestSessionRequest
    {
        [DataMember]
        public string PatientID { get; set; }

        [DataMember]
        public string PatientIDType { get; set; }

        [DataMember]
        public string VisitTypeId { get; set; }

        [DataMember]
        public string MyChartAccountID { get; set; }

        [DataMember]
        public string MyChartAccountIDType { get; set; }

        /// <summary>
        /// Serialized with the request only; Execute does not branch on it.
        /// </summary>
        [DataMember]
        public int Context { get; set; }

        [DataMember]
        public string SessionID { get; set; }

        public InitializeTestSessionResponse Execute(InterconnectContext icContext)
        {
            InitializeTestSessionResponse response = null;

            // Get connection
            Connection connection = TelemedUtils.GetConnection(icContext);

            // GetConnection runs before this try, so its exceptions reach the caller.
            try
            {
                // Proc declaration with Request and Response
                Command<InitializeTestSessionRequest, InitializeTestSessionResponse> procedure = new Command<InitializeTestSessionRequest, InitializeTestSessionResponse>("Epic.Telemedicine.InitializeTestSession", connection)
                {
                    Request = this
                };
                
                // Execute
                procedure.Execute();

                // Response
                response = procedure.Response;
            }
            catch (Exception e)
            {                
                TraceWriter.Write(e.Message);

                response = new InitializeTestSessionResponse()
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
