/*
 * Wires HMAC headers into a WCF client. Every operation gets its own HmacParameterInspector, which
 * hashes the call's inputs, and the runtime gets one HmacMessageInspector, which writes the client
 * id and that hash as SOAP headers.
 */
using System;
using System.ServiceModel.Description;
using System.ServiceModel;

namespace Epic.EnterpriseMonitoring.Behaviors
{
    public class HmacEndpointBehavior : IEndpointBehavior
    {
        private readonly string _dataFilerUrl;
        private readonly IDataFilerRegistrationHelper _registrationHelper;

        public HmacEndpointBehavior(string dataFilerUrl, IDataFilerRegistrationHelper registrationHelper)
        {
            _dataFilerUrl = dataFilerUrl ?? throw new ArgumentNullException(nameof(dataFilerUrl));
            _registrationHelper = registrationHelper ?? throw new ArgumentNullException(nameof(registrationHelper));
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, System.ServiceModel.Channels.BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, System.ServiceModel.Dispatcher.ClientRuntime clientRuntime)
        {
            foreach (var op in clientRuntime.Operations)
            {
                op.ParameterInspectors.Add(new HmacParameterInspector(_dataFilerUrl, _registrationHelper));
            }

            // Parameter inspectors run before the message is built and message inspectors run
            // after, so the hash set in the call context is ready when the headers are added. Both
            // inspectors use the same URL and helper, and so the same registration directory.
            clientRuntime.MessageInspectors.Add(new HmacMessageInspector(_dataFilerUrl, _registrationHelper));
        }

        public void ApplyDispatchBehavior(
                ServiceEndpoint endpoint,
                System.ServiceModel.Dispatcher.EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }
}
