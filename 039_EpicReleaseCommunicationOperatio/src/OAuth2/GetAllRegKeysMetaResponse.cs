using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.OAuth2
{
  /// <summary>
  /// Response for getting All the reg keys meta
  /// </summary>
  [DataContract]
  public class GetAllRegKeysMetaResponse
  {
    /// <summary>
    /// Gets or sets the registration key dictionary; key is reg key id and value is the info for the key
    /// </summary>
    [DataMember]
    public Dictionary<string, OAuth2RegistrationToken> RegKeyDictionary { get; set; }
  }
}
