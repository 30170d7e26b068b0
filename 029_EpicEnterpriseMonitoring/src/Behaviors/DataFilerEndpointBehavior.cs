using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using ClientToken = Epic.EnterpriseMonitoring.ApplicationData.ClientToken;

namespace Epic.EnterpriseMonitoring.Behaviors
{
    /// <summary>
    /// Custom endpoint behavior that adds ClientToken based authentication behavior on json reporting calls to Data Filer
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
            // One token is shared by every operation's creator and the single injector, so
            // concurrent calls on this endpoint write to the same object.
            var clientToken = new ClientToken();
            foreach (var anOperation in clientRuntime.ClientOperations)
            {
                anOperation.ClientParameterInspectors.Add(new ClientTokenCreator(_credentials, clientToken));
            }
            // A single injector covers all operations; each creator refills the token before its
            // request is sent.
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
