using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.OAuth2
{
  /// <summary>
  /// Response for invalidating all keys
  /// </summary>
  [DataContract]
  public class InvalidateAllRegKeysResponse
  {
    /// <summary>
    /// Gets or sets the list of errors
    /// </summary>
    [DataMember]
    public List<string> Errors { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether all keys are revoked or not
    /// </summary>
    [DataMember]
    public bool AreAllKeysRevoked { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether all keys are expired or not
    /// </summary>
    [DataMember]
    public bool AreAllKeysExpired { get; set; }
  }
}
