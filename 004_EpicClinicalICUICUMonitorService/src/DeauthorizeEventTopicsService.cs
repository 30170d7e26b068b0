/*
 * Wire contract for removing topic authorizations from an event session, with a relative URL
 * constant and DataContract request and response types. Unlike the authorize request, this request
 * carries no AuthToken.
 */
using System.Runtime.Serialization;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
  /// <summary>
  /// De-authorize event topics
  /// </summary>
  public class DeauthorizeEventTopicsService
  {
    public const string Url = "internal/Security/Sessions/DeauthorizeEventTopics";

    [DataContract]
    public class Request
    {
      [DataMember]
      public string SessionToken { get; set; }

      [DataMember]
      public string[] TopicKeys { get; set; }

      [DataMember]
      public string[] TopicSubkeys { get; set; }
    }

    [DataContract]
    public class Response
    {
      [DataMember]
      public bool Success { get; set; }
    }
  }
}
