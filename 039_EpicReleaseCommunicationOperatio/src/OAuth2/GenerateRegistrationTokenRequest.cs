using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.OAuth2
{
  /// <summary>
  /// Request to generate registration token
  /// </summary>
  [DataContract]
  public class GenerateRegistrationTokenRequest
  {
    /// <summary>
    /// Gets or sets the element for the time the registeration key will become valid
    /// </summary>
    [DataMember]
    public int StartInSeconds { get; set; }

    /// <summary>
    /// Gets or sets the element for the duration of the registeration key
    /// </summary>
    [DataMember]
    public int DurationInSeconds { get; set; }
  }
}
