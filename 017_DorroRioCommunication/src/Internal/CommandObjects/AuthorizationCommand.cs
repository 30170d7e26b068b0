/*
 * Two sealed data contracts. The first carries four strings: a package value plus user,
 * workstation and session identifiers. The second returns an Authorized flag with an ErrorMessage
 * string. Every property is a plain settable DataMember with no checks, so null or empty values
 * are serialized exactly as they were set.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Security.Principal;

namespace DorroRio.Communication.Internal.CommandObjects
{
  [DataContract()]
  internal sealed class AuthorizationRequest
  {
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public AuthorizationRequest()
    {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataMember()]
    public string AuthorizationPackage { get; set; }

    [DataMember()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public string UserId { get; set; }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataMember()]
    public string WorkstationId { get; set; }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataMember()]
    public string SessionId { get; set; }
  }


  [DataContract()]
  internal sealed class AuthorizationResult
  {
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public AuthorizationResult()
    {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataMember()]
    public bool Authorized { get; set; }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataMember()]
    public string ErrorMessage { get; set; }
  }

}
