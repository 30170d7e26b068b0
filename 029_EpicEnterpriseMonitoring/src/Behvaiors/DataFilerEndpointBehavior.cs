using Epic.EnterpriseMonitoring.ApplicationData;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Threading;


namespace Epic.EnterpriseMonitoring.Behvaiors
{
    /// <summary>
    /// https://msdn.microsoft.com/en-us/library/aa717047(v=vs.110).aspx
    /// </summary>
    internal class DataFilerEndpointBehavior : IEndpointBehavior
    {
        private readonly ClientSecret _credentials;
        internal DataFilerEndpointBehavior(ClientSecret credentials)
        {
            _credentials = credentials;
        }
        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // One token slot per endpoint; each request's creator puts a new token in its thread's slot
            var clientToken = new ThreadLocal<ClientToken>();

            //This take care of the encoded message security header generation on client side 
            foreach (var operation in clientRuntime.ClientOperations)
            {
                // A parameter inspector is added per operation because only that stage sees the
                // operation name and arguments needed for the hash.
                operation.ClientParameterInspectors.Add(new ClientTokenCreator(_credentials, clientToken));
            }

            //This takes care of adding the security header to each outgoing request.
            clientRuntime.ClientMessageInspectors.Add(new ClientTokenInjector(clientToken));
        }
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }
        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }
        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }
}
