/*
 * Declares two COM interfaces, each identified by GUID and marked as embedded type-equivalent
 * interop types, so calls go through the COM object that implements them. One handles message
 * strings: it has a count of outgoing messages, an indexer that reads the first outgoing message,
 * a broadcast call, a call that adds an incoming message, and a generic action call that takes a
 * name and a variant array. The other applies or removes a state string and exposes the current
 * State.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EEInterfaces04
{
    [Guid("C6955963-6587-4506-AFE9-5EA89CD8D13E")]
    [ComImport]
    [TypeIdentifier]
    public interface _IEPBMsgManagerPvt
    {
        /// <summary>
        /// The property and its getter carry the same DispId, which is how COM identifies a
        /// property read.
        /// </summary>
        [DispId(1745027075)]
        int OutgoingPBMsgCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            get;
        }

        /// <summary>
        /// The indexer is exposed as FirstOutgoingPBMsg, and RemoveMsg defaults to true when
        /// omitted.
        /// </summary>
        [IndexerName("FirstOutgoingPBMsg")]
        [DispId(1745027074)]
        string this[[In] bool RemoveMsg = true]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809348)]
        void BroadcastPBMsg();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809349)]
        void AddIncmoingPBMsgForBroadcast([In][MarshalAs(UnmanagedType.BStr)] string IncomingPBMsg);

        /// <summary>
        /// Both arguments are in/out, so the callee may replace Action and the Param array, and the
        /// VARIANT result arrives as object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809350)]
        object DoAction(
            [In][Out][MarshalAs(UnmanagedType.BStr)] ref string Action,
            [In][Out][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)] ref object[] Param);
    }

    [Guid("1FD0C371-3EDC-4B94-AB3C-326581EE2EC1")]
    [ComImport]
    [TypeIdentifier]
    public interface _IEState
    {
        /// <summary>
        /// Error information comes back through the optional by-ref parameters, alongside the bool
        /// result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809345)]
        bool ApplyState(
            [In][MarshalAs(UnmanagedType.BStr)] string State,
            [In][Out][Optional] ref int ErrorCode,
            [In][Out][Optional][MarshalAs(UnmanagedType.BStr)] ref string ErrorString,
            [In][Out][Optional][MarshalAs(UnmanagedType.BStr)] ref string ErrorDetails);

        [DispId(1610809346)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveState([In][Out][MarshalAs(UnmanagedType.BStr)] ref string State);

        [DispId(1745027072)]
        string State
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027072)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }
}
