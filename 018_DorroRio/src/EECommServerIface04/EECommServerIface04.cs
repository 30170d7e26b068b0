namespace EECommServerIface04 {
    using System.Runtime.InteropServices;

    // The comm server type library's interfaces, with the members EcfCommServer implements. The coclass interfaces
    // carry their dispatch interface's IID, as a type library import gives them; the IIDs of _IEEcfServer and
    // _IEEcfScpServer are this assembly's own, not the type library's.

    [ComImport()]
    [Guid("41CF1320-1150-4EB0-9CDD-F9B666EBA3CC")]
    public interface IEServer : _IEServer {
    }

    [ComImport()]
    [Guid("7AD8C5F4-966C-4213-8E52-413ED4858255")]
    public interface IESecureServer : _IESecureServer {
    }

    [ComImport()]
    [Guid("5382F584-EDD5-4118-8A2D-8C1B58763F3D")]
    public interface IEPBServer : _IEPBServer {
    }

    [ComImport()]
    [Guid("2B6F0E4A-7C3D-4E19-9A85-D1F4C6E2B703")]
    public interface _IEEcfServer {
        string ClientInfo {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        bool IsConnectedToScp {
            get;
        }
    }

    [ComImport()]
    [Guid("2B6F0E4A-7C3D-4E19-9A85-D1F4C6E2B703")]
    public interface IEEcfServer : _IEEcfServer {
    }

    [ComImport()]
    [Guid("2B6F0E4B-7C3D-4E19-9A85-D1F4C6E2B703")]
    public interface _IEEcfScpServer {
        void set_ScpServers([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        void set_ServerDiscoveryUrl([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
    }

    [ComImport()]
    [Guid("2B6F0E4B-7C3D-4E19-9A85-D1F4C6E2B703")]
    public interface IEEcfScpServer : _IEEcfScpServer {
    }
}
