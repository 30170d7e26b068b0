// The window messages WindowMessageHandler routes and the structures it marshals to and from user32.
using System;
using System.Runtime.InteropServices;

namespace Epic.Clinical.ICU.Video
{
    /// <summary>
    /// Window messages the handler routes; USER_SIZE is its own message (WM_USER + 1) for a size change
    /// the host asks for.
    /// </summary>
    public enum WindowsMessage
    {
        WM_MOVE = 0x0003,
        WM_SIZE = 0x0005,
        WM_COPYDATA = 0x004A,
        WM_SIZING = 0x0214,
        USER_SIZE = 0x0401
    }

    /// <summary>
    /// The data of a WM_COPYDATA message: an ID, the byte count and the ANSI text.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct COPYDATASTRUCT
    {
        public IntPtr dwData;
        public int cbData;
        [MarshalAs(UnmanagedType.LPStr)]
        public string lpData;
    }

    /// <summary>
    /// Extended result of ChangeWindowMessageFilterEx.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CHANGEFILTERSTRUCT
    {
        public uint size;
        public uint info;
    }

    /// <summary>
    /// The client the host runs this application in; Prime hands extra run parameters.
    /// </summary>
    public enum ClientTypeEnum
    {
        Hyperspace = 0,
        Prime
    }
}
