/*
 * Declares eight delegate types for interop events. Each is tagged with TypeIdentifier so the
 * runtime treats it as equivalent to the type with the same scope and name rather than as a
 * separate type. Four carry no arguments, and four receive a Succeeded flag reporting whether an
 * operation worked.
 */
using System.Runtime;
using System.Runtime.InteropServices;

namespace EIPICUIntegAgent02
{
    /// <summary>
    /// The first argument is the shared scope GUID and the second is the full type name. Both must
    /// match the equivalent type exactly, or the runtime sees two distinct types, and casts or
    /// event hookups between them fail.
    /// </summary>
    [TypeIdentifier("9bed3b71-b317-493b-a723-b32c47252e63", "EIPICUIntegAgent02.__IPICUIntegAgent_HeartbeatMissedEventHandler")]
    public delegate void __IPICUIntegAgent_HeartbeatMissedEventHandler();

    [TypeIdentifier("9bed3b71-b317-493b-a723-b32c47252e63", "EIPICUIntegAgent02.__IPICUIntegAgent_LoggedOutEventHandler")]
    public delegate void __IPICUIntegAgent_LoggedOutEventHandler();

    [TypeIdentifier("9bed3b71-b317-493b-a723-b32c47252e63", "EIPICUIntegAgent02.__IPICUIntegAgent_ApplicationUnloadedEventHandler")]
    public delegate void __IPICUIntegAgent_ApplicationUnloadedEventHandler();

    /// <summary>
    /// [In] marshals Succeeded only from the caller to the handler, so changes the handler makes to
    /// it are not passed back.
    /// </summary>
    [TypeIdentifier("9bed3b71-b317-493b-a723-b32c47252e63", "EIPICUIntegAgent02.__IPICUIntegAgent_MoveToOpenWorkspaceReturnEventHandler")]
    public delegate void __IPICUIntegAgent_MoveToOpenWorkspaceReturnEventHandler([In]bool Succeeded);

    [TypeIdentifier("9bed3b71-b317-493b-a723-b32c47252e63", "EIPICUIntegAgent02.__IPICUIntegAgent_CloseWorkspaceReturnEventHandler")]
    public delegate void __IPICUIntegAgent_CloseWorkspaceReturnEventHandler([In]bool Succeeded);

    [TypeIdentifier("9bed3b71-b317-493b-a723-b32c47252e63", "EIPICUIntegAgent02.__IPICUIntegAgent_RequestLaunchActivityReturnEventHandler")]
    public delegate void __IPICUIntegAgent_RequestLaunchActivityReturnEventHandler([In]bool Succeeded);

    [TypeIdentifier("9bed3b71-b317-493b-a723-b32c47252e63", "EIPICUIntegAgent02.__IPICUIntegAgent_LaunchActivityResponseEventHandler")]
    public delegate void __IPICUIntegAgent_LaunchActivityResponseEventHandler([In]bool Succeeded);

    /// <summary>
    /// Like the other parameterless handlers, this one carries no data; the event being raised is
    /// the whole signal.
    /// </summary>
    [TypeIdentifier("9bed3b71-b317-493b-a723-b32c47252e63", "EIPICUIntegAgent02.__IPICUIntegAgent_SecuredEventHandler")]
    public delegate void __IPICUIntegAgent_SecuredEventHandler();
}
