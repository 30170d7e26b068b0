/*
 * Public data contract holding a client number, a machine identifier string and a process number.
 * Until assigned, these read 0, null and 0.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace DorroRio.Communication
{
  [EditorBrowsable(EditorBrowsableState.Advanced)]
  [DataContract()]
  public sealed class MachinesLoggedIn
  {
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public MachinesLoggedIn()
    {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataMember()]
    public int ClientId { get; set; }

    [DataMember()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public string MachineId { get; set; }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataMember()]
    public int ProcessId { get; set; }
  }
}
