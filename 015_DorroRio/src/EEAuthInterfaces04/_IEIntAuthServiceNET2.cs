/*
 * Declares a COM-imported interface, matched by its GUID, through which a login outcome is passed
 * to an authentication service.
 */
namespace EEAuthInterfaces04 {
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("9785B0FA-C906-4C51-AF97-41360E041178")]
    public interface _IEIntAuthServiceNET2 {
        
        /// <summary>
        /// The fixed DispId lets late-bound callers reach the method; TryAgain is marshaled in and
        /// out, so the callee's value returns to the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        void LoginResultInternal([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProgID, [System.Runtime.InteropServices.InAttribute()] bool Result, [System.Runtime.InteropServices.InAttribute()] int ResultCode, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool TryAgain);
    }
}
