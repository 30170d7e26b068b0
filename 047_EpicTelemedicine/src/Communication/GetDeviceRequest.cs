/*
 * Asks a remote GetDevice procedure for one device's details over a connection taken from the
 * interconnect context, sending this object itself as the request. Session context is added only
 * when Context equals the HaikuOrCanto value (4). Exceptions raised inside the try become a
 * GetDeviceResponse whose Error holds the exception message. The connection is released in finally
 * whatever the outcome.
 */
using System;

using DorroRio.Communication;
using DorroRio.Diagnostics;
using Epic.ServiceModel;
using Epic.Telemedicine.Model;

namespace Epic.Telemedicine.Communication
{
    [DataContract]
    public class GetDeviceRequest
    {
        [DataMember]
        public string DeviceID { get; set; }
        /// <summary>
        /// An int compared against ClientContext; only 4 (HaikuOrCanto) changes what is sent.
        /// </summary>
        [DataMember]
        public int Context { get; set; }

        public GetDeviceResponse Execute(InterconnectContext icContext)
        {
            GetDeviceResponse response;

            // Get connection
            Connection connection = TelemedUtils.GetConnection(icContext);

            // GetConnection runs before this try, so an exception from it escapes the method
            // instead of becoming an error response.
            try
            {
                // Proc declaration with Request and Response
                Command<GetDeviceRequest, GetDeviceResponse> procedure = new Command<GetDeviceRequest, GetDeviceResponse>("Epic.Telemedicine.GetDevice", connection);
                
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
                // Every exception maps to the same ID, CannotFindConfigurationDevice (16),
                // whatever its cause; the message carries the detail.
                response = new GetDeviceResponse()
                {
                    Error = new Model.Error()
                    {
                        ErrorID = (int)ErrorType.CannotFindConfigurationDevice,
                        ErrorDescription = e.Message
                    }
                };

                TraceWriter.Write(e.Message);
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
