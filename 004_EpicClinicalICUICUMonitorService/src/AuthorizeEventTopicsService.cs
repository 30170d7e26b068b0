/*
 * Wire contract for authorizing topics on an existing event session, with a relative URL constant
 * and DataContract request and response types; the response carries one success flag.
 */
using System.Runtime.Serialization;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
  /// <summary>
  /// Authorize event topics
  /// </summary>
  public class AuthorizeEventTopicsService
  {
    public const string Url = "internal/Security/Sessions/AuthorizeEventTopics";

    [DataContract]
    public class Request
    {
      [DataMember]
      public string AuthToken { get; set; }

      [DataMember]
      public string SessionToken { get; set; }

      /// <summary>
      /// Keys and subkeys are two separate arrays, so a topic's key and subkey must sit at the same
      /// index in each.
      /// </summary>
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
