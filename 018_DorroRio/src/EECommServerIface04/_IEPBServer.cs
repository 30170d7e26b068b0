/*
 * Declares a COM interface, matched by its GUID, for handing a server an interface pointer,
 * setting a write-only flag and running a named action. Early-bound calls use vtable slots in
 * declaration order, so members must not be reordered.
 */
namespace EECommServerIface04 {
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("5382F584-EDD5-4118-8A2D-8C1B58763F3D")]
    [TypeIdentifier()]
    public interface _IEPBServer {
        
        /// <summary>
        /// Passed by ref, so the caller needs a variable, and the reference in it may come back
        /// replaced.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        void set_PBMsgManagerPvt([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref EEInterfaces04.IEPBMsgManagerPvt p0);
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        bool PBEnabled {
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            set;
        }
        
        /// <summary>
        /// Param travels as a SAFEARRAY of VARIANTs, e.g. new object[] { 5, "x" } sends a VT_I4 and
        /// a VT_BSTR. The result returns as one VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object DoAction([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Action, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_VARIANT)] ref object[] Param);
    }
}
