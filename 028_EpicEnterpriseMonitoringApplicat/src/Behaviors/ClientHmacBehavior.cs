/*
 * Signs outgoing WCF client calls with a per-client HMAC. The endpoint behavior attaches a
 * parameter inspector to every client operation and a message inspector to the client runtime.
 * Both inspectors share one outgoing context provider that stores values in the logical call
 * context. WCF runs parameter inspectors before the message is built, so BeforeCall hashes the
 * inputs and stores the hash, and BeforeSendRequest then reads it back. The caller must first
 * store a client ID with SetClientIdInCallContext, or no headers are added.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Description;
using Epic.EnterpriseMonitoring.ApplicationLogic;
using Epic.EnterpriseMonitoring.DataAccessLayer;
using Epic.EnterpriseMonitoring.DataAccessLayer.DataCache;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.Behaviors
{
  /// <summary>
  /// Only client-side wiring is done here; the binding, dispatch and validation hooks are empty.
  /// </summary>
  public class InternalHmacEndpointBehavior : IEndpointBehavior
  {
    public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
    {

    }

    public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
    {
      // One provider instance is handed to both inspector kinds, so the hash one stores is the
      // hash the other reads.
      var outContextProvider = new InternalOutgoingContextProvider();
      foreach (var operation in clientRuntime.ClientOperations)
      {
        // Each operation gets its own parameter inspector, but all of them share the provider
        // created above.
        operation.ParameterInspectors.Add(new InternalHmacParameterInspector(outContextProvider));
      }

      clientRuntime.ClientMessageInspectors.Add(new InternalHmacMessageInspector(outContextProvider));
    }

    public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
    {
    }

    public void Validate(ServiceEndpoint endpoint)
    {

    }
  }

  public class InternalHmacMessageInspector : IClientMessageInspector, IDispatchMessageInspector
  {
    private readonly IInternalOutgoingContextProvider _outgoingContextProvider;

    public InternalHmacMessageInspector(IInternalOutgoingContextProvider outgoingContextProvider)
    {
      _outgoingContextProvider = outgoingContextProvider;
    }
    public void AfterReceiveReply(ref Message reply, object correlationState)
    {
    }

    public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
    {
      return null;
    }

    public void BeforeSendReply(ref Message reply, object correlationState)
    {
    }

    public object BeforeSendRequest(ref Message request, IClientChannel channel)
    {
      // -1 is the provider's value for "no client ID in the call context", so unsigned calls pass
      // through untouched.
      int clientId = _outgoingContextProvider.GetClientIdFromCallContext();
      if (clientId == -1)
      {
        // No client ID set, so we don't need to add any headers.
        return null;
      }

      // Reads the hash that InternalHmacParameterInspector.BeforeCall stored earlier in this same
      // call.
      byte[] finalHmac = _outgoingContextProvider.GetFromCallContext();

      // Add the signature for the body content of the request.
      MessageHeader<int> clientIdHeader = new MessageHeader<int>(clientId);
      MessageHeader clientIdUntyped = clientIdHeader.GetUntypedHeader("ClientId", "urn:fenvelia-com:EnterpriseMonitoring.2025-12.Services");
      request.Headers.Add(clientIdUntyped);

      MessageHeader<byte[]> hmacHeader = new MessageHeader<byte[]>(finalHmac);
      MessageHeader hmacUntyped = hmacHeader.GetUntypedHeader("HMAC", "urn:fenvelia-com:EnterpriseMonitoring.2025-12.Services");
      request.Headers.Add(hmacUntyped);

      return null;
    }
  }

  public class InternalHmacParameterInspector : IParameterInspector
  {
    /// <summary>
    /// Static, so one calculator instance serves every parameter inspector.
    /// </summary>
    private static readonly HmacHashCalculator s_hmacHashCalculator = new HmacHashCalculator();
    private readonly IInternalOutgoingContextProvider _outgoingContextProvider;

    public InternalHmacParameterInspector(IInternalOutgoingContextProvider outgoingContextProvider)
    {
      if (outgoingContextProvider == null)
        throw new ArgumentNullException(nameof(outgoingContextProvider));
      _outgoingContextProvider = outgoingContextProvider;
    }

    public void AfterCall(string operationName, object[] outputs, object returnValue, object correlationState)
    {
    }

    public object BeforeCall(string operationName, object[] inputs)
    {
      int clientId = _outgoingContextProvider.GetClientIdFromCallContext();
      if (clientId == -1)
      {
        // No client ID set, so we don't need to add any headers.
        return null;
      }

      // The client's HMAC key is looked up through the client cache by the ID taken from the call
      // context.
      byte[] clientHmacKey = ClientCache.Instance.GetClient(ClientsDAC.GetInstance(), clientId).HmacKey;
      // The hash covers the operation's input parameter values in order.
      byte[] hash = s_hmacHashCalculator.ComputeHmac(clientHmacKey, inputs);
      _outgoingContextProvider.SetInCallContext(hash);
      return null;
    }
  }

  public class InternalOutgoingContextProvider : IInternalOutgoingContextProvider
  {
    public void SetInCallContext(byte[] hash)
    {
      // LogicalSetData makes the value flow with the logical call context, including into async
      // continuations.
      System.Runtime.Remoting.Messaging.CallContext.LogicalSetData("Epic.SystemPulse.OutgoingHmac", hash);
    }

    public byte[] GetFromCallContext()
    {
      return System.Runtime.Remoting.Messaging.CallContext.LogicalGetData("Epic.SystemPulse.OutgoingHmac") as byte[];
    }

    public void SetClientIdInCallContext(int clientId)
    {
      System.Runtime.Remoting.Messaging.CallContext.LogicalSetData("Epic.SystemPulse.OutgoingHmacClientId", clientId);
    }

    public int GetClientIdFromCallContext()
    {
      object clientIdObj = System.Runtime.Remoting.Messaging.CallContext.LogicalGetData("Epic.SystemPulse.OutgoingHmacClientId");
      // Returns the stored ID only when it is a boxed int; a missing value or any other type gives
      // -1.
      if (clientIdObj is int clientId)
      {
        return clientId;
      }
      // Return -1 if not found or not an int
      return -1;
    }
  }
}
