/*
 * Declares the main dual COM interface, matched by its GUID, for a server object that connects,
 * carries string requests and answers, and reports settings and status through properties. The
 * four RPC-style methods share one shape: a connection id, an outgoing string, a result string the
 * marshaler copies back by ref, an optional user id and an optional suppression flag, with a bool
 * return. Listeners go in as IDispatch objects and come out through an int passed by ref. Strings
 * cross as BSTRs and bools as VARIANT_BOOL. The declaration itself fixes no order between
 * connecting and calling.
 */
namespace EECommServerIface04 {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport with this GUID makes the runtime treat the type as an existing COM interface, and
    /// TypeIdentifier lets copies with the same GUID count as one type. With no InterfaceType
    /// attribute the interface is dual. Early-bound calls go to vtable slots in declaration order,
    /// and late-bound calls use the DispIds. Inserting, reordering or re-signing members misroutes
    /// calls into the server.
    /// </summary>
    [ComImport()]
    [Guid("41CF1320-1150-4EB0-9CDD-F9B666EBA3CC")]
    [TypeIdentifier()]
    public interface _IEServer {
        
        /// <summary>
        /// As the first member it takes the first vtable slot after IDispatch's, yet its DispId is
        /// the highest property id here, so DispId order and vtable order run opposite ways.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027107)]
        int ServerType {
            [System.Runtime.InteropServices.DispIdAttribute(1745027107)]
            get;
        }
        
        /// <summary>
        /// TxRPC is like RPC but with an extra int lMode before the outgoing text. sTxIn is in/out:
        /// its value goes to the server, and whatever the server leaves there is copied back.
        /// UserID and SuppressConnID are [Optional], so a C# caller may omit them and gets null and
        /// false. For example, TxRPC(3, 0, s, ref r) sends a null BSTR and VARIANT_BOOL false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809381)]
        bool TxRPC(
                    [System.Runtime.InteropServices.InAttribute()] int ConnectionID, 
                    [System.Runtime.InteropServices.InAttribute()] int lMode, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sTxOut, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string sTxIn, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string UserID, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] bool SuppressConnID);
        
        /// <summary>
        /// The bool result and the copied-back sResult are the two outputs. Because sResult is ref,
        /// the caller must pass a string variable, and its prior contents are sent to the server as
        /// well.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809382)]
        bool RPC(
                    [System.Runtime.InteropServices.InAttribute()] int ConnectionID, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sCommand, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string sResult, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string UserID, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] bool SuppressConnID);
        
        /// <summary>
        /// WrapAIT and BulkRPC repeat RPC's parameter list and marshaling exactly. Only the DispId
        /// and vtable slot tell the three apart, so calling the wrong one still compiles.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809383)]
        bool WrapAIT(
                    [System.Runtime.InteropServices.InAttribute()] int ConnectionID, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sCommand, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string sResult, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string UserID, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] bool SuppressConnID);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809384)]
        bool BulkRPC(
                    [System.Runtime.InteropServices.InAttribute()] int ConnectionID, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sCommand, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string sResult, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string UserID, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] bool SuppressConnID);
        
        /// <summary>
        /// Unlike the RPC-style methods, this takes no connection id. sCtlIn is in/out, so the
        /// server's value is copied back into the caller's variable.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809385)]
        bool SendControl(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sCtlOut, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string sCtlIn);
        
        /// <summary>
        /// iStep is a plain in int, and nothing in the declaration bounds its range.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809386)]
        bool ConnectStep([System.Runtime.InteropServices.InAttribute()] int iStep);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809387)]
        bool Disconnect();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809388)]
        void Show();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809389)]
        void Hide();
        
        /// <summary>
        /// Returns an int rather than a bool, unlike the connect and call methods around it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809390)]
        int Ping([System.Runtime.InteropServices.InAttribute()] int iTimeout);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809391)]
        void Destroy();
        
        /// <summary>
        /// The = true default is compiled into each C# call site, so Connect() passes true.
        /// Changing the default here only affects callers built afterward.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809392)]
        bool Connect([System.Runtime.InteropServices.InAttribute()] bool ShowProgress = true);
        
        /// <summary>
        /// LockServer names a connection id while UnlockServer takes none; both report back with a
        /// bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809393)]
        bool LockServer([System.Runtime.InteropServices.InAttribute()] int ConnectionID);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809394)]
        bool UnlockServer();
        
        /// <summary>
        /// The get and set carry the property's DispId, because IDispatch uses one id for both and
        /// picks get or put by invoke flags. A null string is sent as a null BSTR, and "" is sent
        /// as a zero-length one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027106)]
        string LoginPrompt {
            [System.Runtime.InteropServices.DispIdAttribute(1745027106)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027106)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027105)]
        string PasswordPrompt {
            [System.Runtime.InteropServices.DispIdAttribute(1745027105)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027105)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Unlike ErrorString and ErrorCode below, this one can be assigned from C#.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027104)]
        string ErrorDetails {
            [System.Runtime.InteropServices.DispIdAttribute(1745027104)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027104)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Having only a getter, this and the other read-only properties can't be assigned from C#;
        /// the returned BSTR becomes a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027103)]
        string Version {
            [System.Runtime.InteropServices.DispIdAttribute(1745027103)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027102)]
        string ErrorString {
            [System.Runtime.InteropServices.DispIdAttribute(1745027102)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027101)]
        int ErrorCode {
            [System.Runtime.InteropServices.DispIdAttribute(1745027101)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
        int ConnectStepsCompleted {
            [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
            get;
        }
        
        /// <summary>
        /// Read-only bool, returned as VARIANT_BOOL and converted to true or false by the
        /// marshaler.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027099)]
        bool DBServerActive {
            [System.Runtime.InteropServices.DispIdAttribute(1745027099)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027098)]
        string DollarJ {
            [System.Runtime.InteropServices.DispIdAttribute(1745027098)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027097)]
        string HostName {
            [System.Runtime.InteropServices.DispIdAttribute(1745027097)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027097)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
        string Username {
            [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027095)]
        string Password {
            [System.Runtime.InteropServices.DispIdAttribute(1745027095)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027095)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
        string ClientID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027093)]
        string TerminalType {
            [System.Runtime.InteropServices.DispIdAttribute(1745027093)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027093)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// NumberOfSteps and ConnectSteps are separate read/write ints with their own DispIds.
        /// Nothing in this declaration ties setting one to the other.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
        int NumberOfSteps {
            [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
        bool Trace {
            [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
        int ConnectSteps {
            [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
        string RPCResult {
            [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Both timeouts are plain ints passed as 32-bit values, and the declaration states no unit
        /// or range for either.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
        int LoginTimeout {
            [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        int CmdTimeout {
            [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
            set;
        }
        
        /// <summary>
        /// DebugMode is split into get_DebugMode and set_DebugMode because the setter takes its
        /// value by ref, which C# property syntax can't express. Both methods share one DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
        int get_DebugMode();
        
        /// <summary>
        /// Call as int m = 2; s.set_DebugMode(ref m). A literal can't be passed, and afterward m
        /// holds whatever the server left in it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
        void set_DebugMode([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int p0);
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
        int TickCount {
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
        int MaxString {
            [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
            get;
        }
        
        /// <summary>
        /// Both delimiters come back as BSTRs, and the declaration doesn't fix their length, so a
        /// caller splitting on them can't assume one character.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
        string FieldDelimiter {
            [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
        string SubfieldDelimiter {
            [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809395)]
        void ServerClosed();
        
        /// <summary>
        /// Listener is marshaled as an IDispatch pointer, so a managed listener must be exposable
        /// to COM through IDispatch. Because it is ref, the caller's variable may be replaced on
        /// return. The int result has the same type RemoveListener takes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809396)]
        int AddListener([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object Listener);
        
        /// <summary>
        /// ListenerID is in/out by ref, as in int id = s.AddListener(ref l); s.RemoveListener(ref
        /// id). id may hold a new value afterward.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809397)]
        void RemoveListener([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int ListenerID);
        
        /// <summary>
        /// What is a plain in int. Filename is optional yet in/out, so for this COM method C# lets
        /// a caller omit it or pass it without ref, and the compiler supplies a temporary. An
        /// omitted Switches is sent as a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809398)]
        bool TraceToFile(
                    [System.Runtime.InteropServices.InAttribute()] int What, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Filename, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Switches);
        
        /// <summary>
        /// Argument and the result are both VARIANTs. The marshaler picks the VARIANT type from the
        /// object's runtime type, e.g. 42 becomes VT_I4, a string becomes VT_BSTR and null becomes
        /// VT_EMPTY. The returned VARIANT arrives as a boxed object that the caller must cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809399)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object InvokeSpecial(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Command, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Argument);
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
        string ConnectionInstant {
            [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// These connection details are read-only strings; the interface offers no way to set them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
        string ConnectedEnvironment {
            [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
        string ConnectedDirectory {
            [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        string ConnectedManager {
            [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Silent is split into get_Silent and set_Silent for the same reason as DebugMode. The
        /// setter takes its bool by ref, so C# calls s.set_Silent(ref flag) with a variable.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
        bool get_Silent();
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
        void set_Silent([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool p0);
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
        string ChallengeString {
            [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// These length limits are read-only ints. The declaration sets no link between them and
        /// the lengths of strings passed to the methods.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        int MaxStringLength {
            [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        int MaxCommandLength {
            [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            get;
        }
        
        /// <summary>
        /// MaxPacketLength shares its DispId with FixedKey on _IESecureServer and
        /// set_PBMsgManagerPvt on _IEPBServer. DispIds are scoped per interface, so these don't
        /// collide.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        int MaxPacketLength {
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            get;
        }
        
        /// <summary>
        /// As the last member it takes the final vtable slot, and anything inserted above it would
        /// shift it and every slot after the insertion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        int MaxPiecedStringLength {
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            get;
        }
    }
}
