/*
 * Declares the imported COM event interface through which the EDManager component reports login,
 * logout, lock, unload, timeout, connection and restart activity to a .NET sink. Each of its 21
 * methods is bound by its own DispId. Methods with [In, Out] ref arguments let the handler's
 * values flow back to the component, while the rest are plain notifications.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EDManagerInterface {
  /// <summary>
  /// The Guid identifies the interface to COM and must match the component's own definition, or
  /// binding fails.
  /// </summary>
  [ComImport, Guid("167C3CA4-45BA-4538-9008-B353DDACF879")]
  public interface _IEDManagerEvents {
    /// <summary>
    /// The DispIds run consecutively, one per method, and dispatch calls are routed by these
    /// numbers, so changing one misroutes that event.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
    void EDManagerRunSucceeded();
    /// <summary>
    /// Cancel and CancelMessage are read back by the component after the handler returns.
    /// </summary>
    [DispId(1610809345), MethodImpl(MethodImplOptions.InternalCall)]
    void EDManagerLoggingIn([In, MarshalAs(UnmanagedType.BStr)] string UserID, [In, MarshalAs(UnmanagedType.BStr)] string CurrentUserID, [In, Out] ref bool Cancel, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string CancelMessage);
    [DispId(1610809346), MethodImpl(MethodImplOptions.InternalCall)]
    void EDManagerLoggedIn([In, MarshalAs(UnmanagedType.BStr)] string UserID);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
    void EDManagerLoggingOut([In, Out] ref bool Cancel, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string CancelMessage);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
    void EDManagerLoggedOut();
    /// <summary>
    /// LockdownType arrives as a raw int, so the handler maps it itself, for instance by casting it
    /// to the LockdownType enum.
    /// </summary>
    [DispId(1610809349), MethodImpl(MethodImplOptions.InternalCall)]
    void EDManagerLocking([In] int LockdownType, [In, Out] ref bool Cancel, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string CancelMessage);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
    void EDManagerLocked([In] int LockdownType);
    [DispId(1610809351), MethodImpl(MethodImplOptions.InternalCall)]
    void EDManagerUnlocked();
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)]
    void EDManagerUnloading([In, Out] ref bool Cancel, [In] int UnloadMode);
    [DispId(1610809353), MethodImpl(MethodImplOptions.InternalCall)]
    void EDManagerUnloaded();
    [DispId(1610809354), MethodImpl(MethodImplOptions.InternalCall)]
    void EDManagerMenuMessageReceived([In] int Message, [In, Out] ref bool Cancel, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string CancelMessage);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809355)]
    void EDManagerVisibilityChanged([In] bool Visible);
    /// <summary>
    /// TimeoutAction is a raw int; cast to the TimeoutAction enum, 1 means Secure and 2 means
    /// Logout.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809356)]
    void EDManagerTimingOut([In] int TimeoutAction, [In, Out] ref bool Cancel);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809357)]
    void EDManagerWorkstationChanged([In, MarshalAs(UnmanagedType.BStr)] string OldWSID, [In, MarshalAs(UnmanagedType.BStr)] string NewWSID);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809358)]
    void EDManagerAsyncLocked([In] int LockdownType);
    [DispId(1610809359), MethodImpl(MethodImplOptions.InternalCall)]
    void EDManagerConnectionLost();
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809360)]
    void EDManagerBeforeConnectionLostPrompt([In, Out] ref bool SuppressRelaunchChoices);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809361)]
    void EDManagerLoginScreenDisplayed([In] int ScreenType, [In, MarshalAs(UnmanagedType.BStr)] string ScreenInformation);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809362)]
    void EDManagerSecondaryLoginScreenCancelled([In] int ScreenType);
    [DispId(1610809363), MethodImpl(MethodImplOptions.InternalCall)]
    void EDManagerUnexpectedLoginFailure();
    /// <summary>
    /// Both flags are in/out, so the handler can set either and the component reads them back.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809364)]
    void EDManagerAboutToShutdownAndRestart([In, Out] ref bool BlockRestart, [In, Out] ref bool ExternalHandlesRelaunch);
  }
}
