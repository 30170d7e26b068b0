/*
 * Wire contract for deleting an event session: a relative URL constant, a request holding just the
 * session token, and a response with a single success flag.
 */
using System.Runtime.Serialization;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
  /// <summary>
  /// Delete an existing event session
  /// </summary>
  public class DeleteEventSessionService
  {
    public const string Url = "internal/Security/Sessions/DeleteEventSession";

    [DataContract]
    public class Request
    {
      [DataMember]
      public string SessionToken { get; set; }
    }

    [DataContract]
    public class Response
    {
      [DataMember]
      public bool Success { get; set; }
    }
  }
}
