/*
 * Data contract holding a single Succeeded flag; the public empty constructor lets a serializer or
 * caller create it before the flag is set.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace DorroRio.Communication.Internal.CommandObjects
{
  [DataContract()]
  internal class AcquireLicenseResponse
  {
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public AcquireLicenseResponse()
    {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataMember()]
    public bool Succeeded { get; set; }
  }
}
