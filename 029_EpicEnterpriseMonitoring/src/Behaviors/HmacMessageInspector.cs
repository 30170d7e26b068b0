/*
 * Adds ClientId and HMAC SOAP headers to each outgoing request once the Data Filer's registration
 * directory holds clientId.bin. The hash is the one HmacParameterInspector left in the logical
 * call context earlier in the same call.
 */
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace Epic.EnterpriseMonitoring.Behaviors
{
    /// <summary>
    /// WCF message inspector that adds SOAP headers with the HMAC-hash and client ID.
    /// </summary>
    public class HmacMessageInspector : IClientMessageInspector, IDispatchMessageInspector
    {
        private const string NameSpace = "urn:fenvelia-com:EnterpriseMonitoring.2025-12.Services";
        private readonly string _dataFilerUrl;
        private readonly IDataFilerRegistrationHelper _registrationHelper;

        /// <summary>
        /// Initializes a new instance of the <see cref="HmacMessageInspector"/> class.
        /// </summary>
        /// <param name="dataFilerUrl">The data filer URL.</param>
        /// <param name="registrationHelper">The registration helper.</param>
        public HmacMessageInspector(string dataFilerUrl, IDataFilerRegistrationHelper registrationHelper)
        {
            _dataFilerUrl = dataFilerUrl ?? throw new System.ArgumentNullException(nameof(dataFilerUrl));
            _registrationHelper = registrationHelper ?? throw new System.ArgumentNullException(nameof(registrationHelper));
        }

        /// <inheritdoc />
        /// <remarks>
        /// Adds the HMAC hash (if available) and client ID (if available).
        /// </remarks>
        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            // With the DataFilerRegistrationHelper shown, an empty or blank URL yields an empty
            // directory, so this path becomes a bare clientId.bin resolved against the working
            // directory.
            var clientIdPath = Path.Combine(_registrationHelper.GetRegistrationDirectory(_dataFilerUrl), "clientId.bin");
            // Without the file, neither header is added and the request is sent unchanged.
            if (File.Exists(clientIdPath))
            {
                var clientIdFile = File.ReadAllBytes(clientIdPath);
                int clientId;
                // BitConverter reads the four bytes in machine byte order; on little-endian
                // Windows, bytes 2A 00 00 00 give client id 42.
                if (clientIdFile.Length == 4)
                {
                    clientId = System.BitConverter.ToInt32(clientIdFile, 0);
                }
                else
                {
                    // Any other length throws here, so the send fails instead of going out without
                    // headers.
                    throw new InvalidDataException("Invalid client ID data.");
                }

                var hash = OutgoingCallContextProvider.GetFromCallContext();
                if (hash is null || hash.Length == 0)
                {
                    // An empty array stands in when hmac.key was absent or nothing was stored, so
                    // the HMAC header is always sent next to ClientId.
                    hash = new byte[0];
                }

                var hmacHeader = MessageHeader.CreateHeader("ClientId", NameSpace, clientId);
                request.Headers.Add(hmacHeader);
                
                var hashHeader = MessageHeader.CreateHeader("HMAC", NameSpace, hash);
                request.Headers.Add(hashHeader);
            }

            return null;
        }

        /// <inheritdoc />
        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            // do nothing
        }

        /// <inheritdoc />
        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            // The dispatch-side hooks do nothing; the class acts only on the client.
            return null;
        }

        /// <inheritdoc />
        public void BeforeSendReply(ref Message reply, object correlationState)
        {
            // do nothing
        }
    }
}
