using Epic.EnterpriseMonitoring.DataAccessLayer;
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.Behaviors
{
    /// <summary>
    /// HmacSoapAuthentication is designed as a Behavior that can be added as a custom attribute to any method within a service that will be called
    /// by a client requiring authentication. This behavior will validate the HMAC sent by the client using logic already designed in other places.
    /// 
    /// This design is the result of what appears to be a major limitation in what the Services along with MEF can handle together. The
    /// implementation was successful because we were able to attach to the dispatch process of SOAP calls to our Services and replaces the normal functioning
    /// of a parameter inspector on the method. It is noted that the method working incorrectly could very much be caused by our own design within the 
    /// Services or MEF Plugin customizations. This may or may not be worth looking into to come to full confidence in this design.
    /// </summary>
    public class HmacSoapAuthentication : Attribute, IOperationBehavior
    {
        // Shared instance of our custom call context provider
        // (we do this both for our inspector, which doesn't
        // have access to the provider that was instantiated
        // by DI in the WCF Service, and the parameter inspector,
        // which can't use DI).
        private static readonly IIncomingCallContextProvider _sharedCallContextProvider =
            new IncomingCallContextProvider();

        // Shared instance of our HMAC hash calculator.
        private static readonly HmacHashCalculator s_hmacHashCalculator = new HmacHashCalculator();

        /// <summary>
        /// Static, so one lock is shared by every service using this attribute. It serializes the
        /// check-then-add below so concurrent ApplyDispatchBehavior calls can't each add an
        /// inspector.
        /// </summary>
        private static readonly object _lock = new object();

        /// <summary>
        /// Only the dispatch side is affected. Bindings, client behavior and validation are left
        /// untouched.
        /// </summary>
        public void AddBindingParameters(OperationDescription operationDescription, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation)
        {
        }

        /// <summary>
        /// Called once per decorated operation while the host builds its dispatcher. It adds one
        /// HmacValidation parameter inspector for this operation.
        /// </summary>
        public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation)
        {
            lock (_lock)
            {
                // Ensure our message inspector is added to the parent
                // (once for the whole service).
                bool messageInspectorAdded = false;
                // Parent is the endpoint's DispatchRuntime, which all its operations share.
                // Without this check, each decorated operation would add another inspector and
                // headers would be parsed once per inspector on every request.
                foreach (var inspector in dispatchOperation.Parent.MessageInspectors)
                {
                    if (inspector is HmacDispatchMessageInspector)
                    {
                        messageInspectorAdded = true;
                        break;
                    }
                }

                if (!messageInspectorAdded)
                {
                    // Given the same static provider instance that the HmacValidation instances
                    // receive, so writer and readers share one provider.
                    var dispatchMessageInspector = new HmacDispatchMessageInspector(_sharedCallContextProvider);
                    dispatchOperation.Parent.MessageInspectors.Add(dispatchMessageInspector);
                }
            }

            // Add a new parameter inspector
            // to the list of parameter inspectors. 
            dispatchOperation.ParameterInspectors.Add(new HmacValidation(
                                                        MiscTableDAC.GetInstance(),
                                                        ClientsDAC.GetInstance(),
                                                        s_hmacHashCalculator,
                                                        _sharedCallContextProvider,
                                                        CommonALC.LogError));
        }

        public void Validate(OperationDescription operationDescription)
        {
        }
    }
}
