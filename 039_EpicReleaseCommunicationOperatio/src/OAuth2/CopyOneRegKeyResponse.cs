using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.OAuth2
{
  /// <summary>
  /// Response for copying a specific registration key
  /// </summary>
  [DataContract]
  public class CopyOneRegKeyResponse
  {
    /// <summary>
    /// Gets or sets the info for the key copied
    /// </summary>
    [DataMember]
    public OAuth2RegistrationToken CopiedKey { get; set; }
  }
}
