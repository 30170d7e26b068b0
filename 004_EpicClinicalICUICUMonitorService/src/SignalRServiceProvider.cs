using System;
using System.Collections.Generic;
using DorroRio.Services.SignalR;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using System.Linq;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
  /// <summary>
  /// This class is used to facilitate interactions between the backend services that handle SignalR and the UI
  /// </summary>
  public class SignalRServiceProvider : ISignalRServiceProvider
  {
    /// <summary>
    /// Store a pointer to our servicelayer instance so we don't have to reinstantiate it on every call to a SignalR service on the backend
    /// </summary>
    IServiceLayer _serviceLayerInstance { get; set; }

    /// <summary>
    /// Create a provider that sends its requests through the given service layer
    /// </summary>
    public SignalRServiceProvider(IServiceLayer serviceLayerInstance)
    {
      _serviceLayerInstance = serviceLayerInstance;
    }

    /// <summary>
    /// Request a new SignalR session for the given client ID that is authorized to publish to the given list of topics.
    /// </summary>
    public SignalRNewSessionResponse NewSession(string dynamicClientID, IEnumerable<SignalRTopic> topics)
    {
      try
      {
        // The topics are converted before the request is built, so a null topics argument throws
        // here and ends up in the catch, which returns null.
        GetTopicKeysAndSubkeys(topics, out string[] keys, out string[] subkeys);
        // If BuildCommandRequest returns some other type, the "as" cast gives null and the command
        // is still executed with a null RequestObject.
        SignalRNewSessionRequest requestObject = _serviceLayerInstance.BuildCommandRequest("SignalRNewSession") as SignalRNewSessionRequest;
        if (requestObject != null)
        {
          requestObject.DynamicClientID = dynamicClientID;
          requestObject.Keys = keys;
          requestObject.Subkeys = subkeys;
        }
        ServiceExecutionArgs serviceArgs = new ServiceExecutionArgs
        {
          Identifier = "SignalRNewSession",
          RequestObject = requestObject
        };
        // The response is returned as is. It is null when the backend reply is not a
        // SignalRNewSessionResponse, and callers must check for that.
        SignalRNewSessionResponse response = _serviceLayerInstance.ExecuteCommand(serviceArgs) as SignalRNewSessionResponse;

        return response;
      }
      catch (Exception ex)
      {
        SignalRLogging.LogError("NewSession", "Unable to create new session: " + ex.Message + ".");
      }
      return null;
    }

    /// <summary>
    /// Ask the backend SignalR service to send out authorization requests for the dynamicClientID to subscribe to any of the given topics
    /// </summary>
    public bool AuthorizeEventTopics(string dynamicClientID, IEnumerable<SignalRTopic> topics)
    {
      if (String.IsNullOrWhiteSpace(dynamicClientID))
      {
        throw new ArgumentException("Must provide a dynamic client ID to authorize topics.");
      }

      // Count() enumerates the sequence once for this check, and GetTopicKeysAndSubkeys enumerates
      // it again, so a one-shot enumerable would arrive there empty.
      if (topics == null || topics.Count() == 0)
      {
        throw new ArgumentException("Must provide a list of topics to authorize.");
      }

      try
      {
        GetTopicKeysAndSubkeys(topics, out string[] keys, out string[] subkeys);
        SignalRAuthorizeTopicRequest requestObject = _serviceLayerInstance.BuildCommandRequest("SignalRAuthorizeTopic") as SignalRAuthorizeTopicRequest;
        if (requestObject != null)
        {
          requestObject.DynamicClientID = dynamicClientID;
          requestObject.Keys = keys;
          requestObject.Subkeys = subkeys;
        }
        ServiceExecutionArgs serviceArgs = new ServiceExecutionArgs
        {
          Identifier = "SignalRAuthorizeTopic",
          RequestObject = requestObject
        };
        SignalRAuthorizeTopicResponse response = _serviceLayerInstance.ExecuteCommand(serviceArgs) as SignalRAuthorizeTopicResponse;
        // Success here only means a response of the expected type came back. Nothing in the
        // response body is read.
        if (response != null)
        {
          return true;
        }
      }
      catch (Exception ex)
      {
        SignalRLogging.LogError("AuthorizeEventTopics", "Unable to authorize topics: " + ex.Message + ".");
      }
      return false;
    }

    /// <summary>
    /// Ask the backend SignalR service to send out deauthorization requests for the dynamicClientID to subscribe to any of the given topics
    /// </summary>
    public bool DeauthorizeEventTopics(string dynamicClientID, IEnumerable<SignalRTopic> topics)
    {
      if (String.IsNullOrWhiteSpace(dynamicClientID))
      {
        throw new ArgumentException("Must provide a dynamic client ID to deauthorize topics.");
      }

      if (topics == null || topics.Count() == 0)
      {
        throw new ArgumentException("Must provide a list of topics to deauthorize.");
      }

      try
      {
        GetTopicKeysAndSubkeys(topics, out string[] keys, out string[] subkeys);
        SignalRDeauthorizeTopicRequest requestObject = _serviceLayerInstance.BuildCommandRequest("SignalRDeauthorizeTopic") as SignalRDeauthorizeTopicRequest;
        if (requestObject != null)
        {
          requestObject.DynamicClientID = dynamicClientID;
          requestObject.Keys = keys;
          requestObject.Subkeys = subkeys;
        }
        ServiceExecutionArgs serviceArgs = new ServiceExecutionArgs
        {
          Identifier = "SignalRDeauthorizeTopic",
          RequestObject = requestObject
        };
        // This follows the same rule as authorization: any non-null response of the right type
        // counts as success.
        SignalRDeauthorizeTopicResponse response = _serviceLayerInstance.ExecuteCommand(serviceArgs) as SignalRDeauthorizeTopicResponse;
        if (response != null)
        {
          return true;
        }
      }
      catch (Exception ex)
      {
        SignalRLogging.LogError("DeauthorizeEventTopics", "Unable to deauthorize topics: " + ex.Message + ".");
      }
      return false;
    }

    /// <summary>
    /// Convert a given topic into strings that are sendable to the backend
    /// </summary>
    private void GetTopicKeysAndSubkeys(IEnumerable<SignalRTopic> topics, out string[] keys, out string[] subkeys)
    {
      // The keys and subkeys are parallel arrays: index i of each comes from the same topic. For
      // example, a workstation topic for "WS1" puts "EPICMONITOR;WORKSTATION" in keys[i] and "WS1"
      // in subkeys[i].
      List<string> keyList = new List<string>();
      List<string> subkeyList = new List<string>();
      foreach (SignalRTopic topic in topics)
      {
        keyList.Add(topic.Key);
        subkeyList.Add(topic.Subkey);
      }

      keys = keyList.ToArray();
      subkeys = subkeyList.ToArray();
    }
  }
}
