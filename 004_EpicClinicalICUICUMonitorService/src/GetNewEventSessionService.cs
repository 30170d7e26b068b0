/*
 * Wire contract for opening an event session. The request sends an auth token, an application ID
 * and the initial topics, and the response returns the session token that the authorize,
 * deauthorize and delete requests take.
 */
using System.Runtime.Serialization;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
  /// <summary>
  /// Get a new event session
  /// </summary>
  public class GetNewEventSessionService
  {
    public const string Url = "internal/Security/Sessions/GetNewEventSession";

    [DataContract]
    public class Request
    {
      [DataMember]
      public string AuthToken { get; set; }

      [DataMember]
      public string ApplicationID { get; set; }

      [DataMember]
      public string[] TopicKeys { get; set; }

      [DataMember]
      public string[] TopicSubkeys { get; set; }
    }

    [DataContract]
    public class Response
    {
      [DataMember]
      public string SessionToken { get; set; }
    }
  }
}
