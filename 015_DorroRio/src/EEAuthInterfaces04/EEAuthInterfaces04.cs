namespace EEAuthInterfaces04 {
    using System.Runtime.InteropServices;

    // The authentication service type library's interfaces, with the members AuthenticationVB implements or calls.
    // IEIntAuthServiceNET2 is the coclass interface of _IEIntAuthServiceNET2 and carries its IID; the other IIDs
    // are this assembly's own, not the type library's.

    /// <summary>
    /// What the VB authentication service calls on its .NET bridge: devices created by ProgID, initialized,
    /// asked to prepare and perform actions, stopped and destroyed.
    /// </summary>
    [ComImport()]
    [Guid("6E1C2B90-4F3A-4D57-8B21-C9A0D7E5F314")]
    public interface IEIntAuthServiceNET {
        void SetFileLogger([MarshalAs(UnmanagedType.Interface)] DorroRio.FileLogging.Interop.IInteropFileLogger logger);
        bool Initialize([MarshalAs(UnmanagedType.BStr)] string progID, [MarshalAs(UnmanagedType.BStr)] string dictionaryString, [MarshalAs(UnmanagedType.BStr)] string pieceDelim, [MarshalAs(UnmanagedType.BStr)] string keyDelim, [MarshalAs(UnmanagedType.BStr)] ref string errorMessage, ref bool persistent);
        bool InternalInitialize([MarshalAs(UnmanagedType.Interface)] IEAuthenticationHost authServiceReference);
        bool PrepareAction([MarshalAs(UnmanagedType.BStr)] string progID, int actionObject, int action, [MarshalAs(UnmanagedType.BStr)] string dictionaryString, [MarshalAs(UnmanagedType.BStr)] string pieceDelim, [MarshalAs(UnmanagedType.BStr)] string keyDelim, ref Scripting.Dictionary neededInfo, [MarshalAs(UnmanagedType.BStr)] ref string errorMessage);
        Scripting.Dictionary PerformAction([MarshalAs(UnmanagedType.BStr)] string progID, int actionObject, int action, [MarshalAs(UnmanagedType.BStr)] string providedDictionaryString, [MarshalAs(UnmanagedType.BStr)] string pieceDelim, [MarshalAs(UnmanagedType.BStr)] string keyDelim, ref bool failed, [MarshalAs(UnmanagedType.BStr)] ref string errorMessage);
        void StopAction([MarshalAs(UnmanagedType.BStr)] string progID);
        void Destroy([MarshalAs(UnmanagedType.BStr)] string progID);
        void InternalDestroy();
    }

    [ComImport()]
    [Guid("9785B0FA-C906-4C51-AF97-41360E041178")]
    public interface IEIntAuthServiceNET2 : _IEIntAuthServiceNET2 {
    }

    /// <summary>
    /// The VB authentication service as a host: told when a device completes or cancels its action.
    /// </summary>
    [ComImport()]
    [Guid("6E1C2B91-4F3A-4D57-8B21-C9A0D7E5F314")]
    public interface IEAuthenticationHost {
        bool ActionComplete(int Result, [MarshalAs(UnmanagedType.Interface)] Scripting.Dictionary ReturnInfo, [MarshalAs(UnmanagedType.BStr)] string ProgID);
        void Cancel([MarshalAs(UnmanagedType.BStr)] string ErrorMessage, [MarshalAs(UnmanagedType.BStr)] string ProgID);
    }
}
