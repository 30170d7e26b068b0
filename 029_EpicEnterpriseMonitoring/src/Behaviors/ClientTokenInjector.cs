using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Threading;
using ClientToken = Epic.EnterpriseMonitoring.ApplicationData.ClientToken;

namespace Epic.EnterpriseMonitoring.Behaviors
{
    /// <summary>
    /// An implementation of IClientMessageInspector for injecting the ClientToken via the SOAP header
    /// </summary>
    internal class ClientTokenInjector : IClientMessageInspector
    {
        private const string CredentialNamespace = "urn:fenvelia-com:EnterpriseMonitoring.2019-02.Services";

        private readonly ThreadLocal<ClientToken> _clientToken;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="clientToken">Slot shared with the ClientTokenCreators, holding each thread's current ClientToken</param>
        internal ClientTokenInjector(ThreadLocal<ClientToken> clientToken)
        {
            _clientToken = clientToken;
        }

        /// <inheritdoc />
        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            // The token is serialized when the request is sent, after the parameter inspectors
            // have filled it for this call.
            MessageHeader clientTokenHeader = MessageHeader.CreateHeader("ClientToken", CredentialNamespace, _clientToken.Value);
            request.Headers.Add(clientTokenHeader);
            return null;
        }

        /// <inheritdoc />
        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }
    }
}
