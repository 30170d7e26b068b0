using System;
using System.Runtime.InteropServices;

namespace Epic.Imaging.PACS.iSite
{
    /// <summary>
    /// COM's IObjectSafety (objsafe.h), which the framework does not declare: a script host asks it whether
    /// the bridge is safe for scripting.
    /// </summary>
    [ComImport]
    [Guid("CB5BDC81-93C1-11CF-8F20-00805F2CD064")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IObjectSafety
    {
        [PreserveSig]
        int GetInterfaceSafetyOptions(ref Guid riid, out int pdwSupportedOptions, out int pdwEnabledOptions);

        [PreserveSig]
        int SetInterfaceSafetyOptions(ref Guid riid, int dwOptionSetMask, int dwEnabledOptions);
    }
}
