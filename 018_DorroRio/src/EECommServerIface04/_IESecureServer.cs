/*
 * Declares a COM interface, matched by its GUID, that exposes a readable and writable string and a
 * read-only int of a server object.
 */
namespace EECommServerIface04 {
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("7AD8C5F4-966C-4213-8E52-413ED4858255")]
    [TypeIdentifier()]
    public interface _IESecureServer {
        
        /// <summary>
        /// get_FixedKey and set_FixedKey share one DispId, as IDispatch expects for a property's
        /// get and put.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_FixedKey();
        
        /// <summary>
        /// The value is taken by ref, so C# must call set_FixedKey(ref s) with a variable instead
        /// of assigning a property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        void set_FixedKey([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        int AuthenticationType {
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            get;
        }
    }
}
