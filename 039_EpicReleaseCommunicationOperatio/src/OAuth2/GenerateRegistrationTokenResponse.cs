using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.OAuth2
{
  /// <summary>
  /// Response for generating registeration token
  /// </summary>
  [DataContract]
  public class GenerateRegistrationTokenResponse
  {
    /// <summary>
    /// Gets or sets the element for the reg key that was generated (JWT)
    /// </summary>
    [DataMember]
    public string RegistrationKey { get; set; }

    /// <summary>
    /// Gets or sets the element for the start time for the reg key generated (epoch time UNITS SECONDS)
    /// </summary>
    [DataMember]
    public long StartTime { get; set; }

    /// <summary>
    /// Gets or sets the element for the expiration time for the reg key generated (epoch time UNITS SECONDS)
    /// </summary>
    [DataMember]
    public long ExpirationTime { get; set; }

    /// <summary>
    /// Gets or sets a the list of errors 
    /// </summary>
    [DataMember]
    public List<string> Errors { get; set; }
  }
}
