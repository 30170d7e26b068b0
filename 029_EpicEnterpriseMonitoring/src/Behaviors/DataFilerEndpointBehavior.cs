using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.Threading;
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
            // Every operation's creator and the single injector share this slot; each call's creator
            // puts a new token in its thread's slot, so concurrent calls never write to one object.
            var clientToken = new ThreadLocal<ClientToken>();
            foreach (var anOperation in clientRuntime.ClientOperations)
            {
                anOperation.ClientParameterInspectors.Add(new ClientTokenCreator(_credentials, clientToken));
            }
            // A single injector covers all operations; it runs on the calling thread right after
            // that call's creator, so it sends the token made for the call.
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
