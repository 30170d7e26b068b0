using System.Runtime.InteropServices;

namespace EEInterfaces04
{
    // The shared interface library's interfaces, with the members EcfCommServer implements or calls. The coclass
    // interfaces carry their dispatch interface's IID, as a type library import gives them; the IIDs of
    // _IESecureConn5 and IEConnectorCallbk are this assembly's own, not the type library's.

    [Guid("C6955963-6587-4506-AFE9-5EA89CD8D13E")]
    [ComImport]
    public interface IEPBMsgManagerPvt : _IEPBMsgManagerPvt
    {
    }

    [Guid("1FD0C371-3EDC-4B94-AB3C-326581EE2EC1")]
    [ComImport]
    public interface IEState : _IEState
    {
    }

    [Guid("8D3A5C71-2E4F-4B06-B9C8-7F1E0A6D5B42")]
    [ComImport]
    public interface _IESecureConn5
    {
        bool SecureBulkRPC(
            [In][Out][MarshalAs(UnmanagedType.BStr)] ref string Data,
            [In][Out][MarshalAs(UnmanagedType.BStr)] ref string Result,
            [In][Out][MarshalAs(UnmanagedType.BStr)] ref string ErrorDesc);
    }

    [Guid("8D3A5C71-2E4F-4B06-B9C8-7F1E0A6D5B42")]
    [ComImport]
    public interface IESecureConn5 : _IESecureConn5
    {
    }

    /// <summary>
    /// A listener the comm server's clients add (AddListener): told of server and communication errors.
    /// </summary>
    [Guid("8D3A5C72-2E4F-4B06-B9C8-7F1E0A6D5B42")]
    [ComImport]
    public interface IEConnectorCallbk
    {
        void MServerError([In][Out] ref int ErrorCode, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string ErrorDetails);
        void CommError([In][Out] ref int ErrorCode, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string ErrorDetails);
    }
}
