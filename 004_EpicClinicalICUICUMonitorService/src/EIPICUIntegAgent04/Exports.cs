/*
 * Local declarations of a COM automation interface and its event handler delegates for an external
 * integration agent. ComImport and the Guid bind _IPICUIntegAgent to an existing COM interface, so
 * .NET supplies no implementation and every call goes through COM. Each DispId gives the dispatch
 * number that a late-bound call uses. TypeIdentifier makes these type-equivalent declarations, so
 * the runtime treats them as the same types as other declarations with matching identity.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EIPICUIntegAgent04
{
    /// <summary>
    /// With no InterfaceType attribute the interface is treated as dual, so members are laid out in
    /// declaration order. Reordering, adding or removing members would misalign calls with the COM
    /// object's table.
    /// </summary>
    [ComImport]
    [Guid("CF7EAF06-6910-4CF8-9B65-401DD2032CB8")]
    [TypeIdentifier]
    public interface _IPICUIntegAgent
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809352)]
        bool Initialize([In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string EnvironmentID);

        [DispId(1745027079)]
        bool ConnectedOnStartup
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027079)]
            get;
        }

        /// <summary>
        /// Properties expose only getters, so these values are read from the COM object and cannot
        /// be set from .NET.
        /// </summary>
        [DispId(1745027077)]
        int ApplicationState
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027077)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809353)]
        void SetHyperspacePosition([In] int Left, [In] int Top, [In] int Width, [In] int Height);

        [DispId(1745027075)]
        int LastError
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            get;
        }

        [DispId(1745027074)]
        string LastErrorDescription
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809358)]
        void Terminate();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809359)]
        void SetFocusToHyperspace();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809360)]
        void MoveToOpenWorkspace([In, Out, MarshalAs(UnmanagedType.BStr)] ref string PatientID);

        [DispId(1745027073)]
        string UserID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027073)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809380)]
        void LaunchChart([In, Out, MarshalAs(UnmanagedType.BStr)] ref string chartMessage);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809382)]
        void CloseCurrentPatientWorkspace();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809390)]
        void OnDemandPlaceHyperspace();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809391)]
        void OnDemandWorkspaceChangedCheck();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809392)]
        void PreventHyperspaceInactivity();

        /// <summary>
        /// Action and ParamArgs both go by reference, so the COM side can replace the string and
        /// the argument array. ParamArgs is marshaled as an array of variants.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809393)]
        void DoAction([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Action, [In, Out] ref object[] ParamArgs);

        [DispId(1745027072)]
        bool RemoteSession
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027072)]
            get;
        }
    }

    /// <summary>
    /// Each delegate's TypeIdentifier pairs a scope GUID with the delegate's full name. Type
    /// equivalence matches on both strings, so renaming the delegate or namespace without updating
    /// them breaks the match.
    /// </summary>
    [TypeIdentifier("8f2db7f8-ee6b-4b7a-a3ba-1c4248eb1960", "EIPICUIntegAgent04.__IPICUIntegAgent_ApplicationUnloadedEventHandler")]
    public delegate void __IPICUIntegAgent_ApplicationUnloadedEventHandler();

    [TypeIdentifier("8f2db7f8-ee6b-4b7a-a3ba-1c4248eb1960", "EIPICUIntegAgent04.__IPICUIntegAgent_CloseWorkspaceReturnEventHandler")]
    public delegate void __IPICUIntegAgent_CloseWorkspaceReturnEventHandler([In] bool Succeeded);

    [TypeIdentifier("8f2db7f8-ee6b-4b7a-a3ba-1c4248eb1960", "EIPICUIntegAgent04.__IPICUIntegAgent_HeartbeatMissedEventHandler")]
    public delegate void __IPICUIntegAgent_HeartbeatMissedEventHandler();

    [TypeIdentifier("8f2db7f8-ee6b-4b7a-a3ba-1c4248eb1960", "EIPICUIntegAgent04.__IPICUIntegAgent_LaunchActivityResponseEventHandler")]
    public delegate void __IPICUIntegAgent_LaunchActivityResponseEventHandler([In] bool Succeeded);

    [TypeIdentifier("8f2db7f8-ee6b-4b7a-a3ba-1c4248eb1960", "EIPICUIntegAgent04.__IPICUIntegAgent_LoggedOutEventHandler")]
    public delegate void __IPICUIntegAgent_LoggedOutEventHandler();

    [TypeIdentifier("8f2db7f8-ee6b-4b7a-a3ba-1c4248eb1960", "EIPICUIntegAgent04.__IPICUIntegAgent_RequestLaunchActivityReturnEventHandler")]
    public delegate void __IPICUIntegAgent_RequestLaunchActivityReturnEventHandler([In] bool Succeeded);

    [TypeIdentifier("8f2db7f8-ee6b-4b7a-a3ba-1c4248eb1960", "EIPICUIntegAgent04.__IPICUIntegAgent_SecuredEventHandler")]
    public delegate void __IPICUIntegAgent_SecuredEventHandler();
}
