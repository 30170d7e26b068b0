using Epic.EnterpriseMonitoring.ApplicationData;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.Threading;

namespace Epic.EnterpriseMonitoring.Behvaiors
{
    /// <summary>
    /// https://msdn.microsoft.com/en-us/library/ff647848.aspx ( 2015 )
    /// https://msdn.microsoft.com/en-us/library/aa717047(v=vs.110).aspx#section2
    /// https://msdn.microsoft.com/en-us/library/aa719704(v=vs.110).aspx#Y10712
    /// https://msdn.microsoft.com/en-us/library/ff647848.aspx ( 2013 )
    /// https://stackoverflow.com/a/4621406
    /// </summary>
    internal class ClientTokenInjector : IClientMessageInspector
    {
        /// <summary>
        /// The header namespace and the "ClientToken" name must match what the service reads.
        /// </summary>
        private const string CredentialNamespace = "urn:fenvelia-com:EnterpriseMonitoring.2019-02.Services";
        private readonly ThreadLocal<ClientToken> _clientToken;

        internal ClientTokenInjector(ThreadLocal<ClientToken> clientToken)
        {
            _clientToken = clientToken;
        }


        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            // The header serializes this thread's token; ClientTokenCreator has just made it for
            // this call.
            MessageHeader authHeader = MessageHeader.CreateHeader("ClientToken", CredentialNamespace, _clientToken.Value);
            request.Headers.Add(authHeader);
            return null; // Don't need to track as invocation is short-lived
        }
        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            // Do Nothing
        }
    }
}
