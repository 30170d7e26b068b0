using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.OAuth2
{
  /// <summary>
  /// Response for Deletion of client resgistration keys
  /// </summary>
  [DataContract]
  public class DeleteRegistrationTokenResponse
  {
    /// <summary>
    /// Gets or sets the list of errors 
    /// </summary>
    [DataMember]
    public List<string> Errors { get; set; }
  }
}
