using System.Runtime.InteropServices;

namespace EDManagerInterface {
  /// <summary>
  /// The event class's interface of the type library: the sink the wrapper is handed in Initialize, with the
  /// members of its dispatch interface _IEDManagerEvents.
  /// </summary>
  [ComImport, Guid("167C3CA4-45BA-4538-9008-B353DDACF879")]
  public interface IEDManagerEvents : _IEDManagerEvents {
  }
}
