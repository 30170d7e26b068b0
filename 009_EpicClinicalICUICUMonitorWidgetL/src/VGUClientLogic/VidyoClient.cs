/*
 * Exposes a native video client library to managed code. Each public wrapper uses its bool tiles
 * argument to pick one of two imports bound to the same export name in VidyoClientDll.dll or
 * TilesVidyoClientDll.dll; SetEndpointID is the exception and always uses VidyoClientDll.dll.
 * Arguments travel as unmanaged copies made by ObjToIntPtr, and VidyoBool results come back
 * through ConvertBool; SendRequest<T> also copies the block back with IntPtrToObj, so the caller
 * sees what the native side wrote. Native code reaches managed code only through the
 * OutEventCallback delegate given to Initialize or Start. The class keeps no static fields, so the
 * order of Initialize, Start, SendEvent, SendRequest, Stop and Uninitialize is left to the caller
 * and the native library.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;


namespace VGUClientLogic
{
    /// <summary>
    ///    VidyoClientDll.cs - C# wrapper classes for VidyoClientDll
    /// 
    /// The VidyoClient Core Layer PInvokes are wrapped by static members of the
    /// VidyoClient class. Each wrapper takes a flag that selects either
    /// VidyoClientDll.dll or TilesVidyoClientDll.dll.
    /// 
    /// The Wrapper to Core Layer API mapping is structured as shown below.
    /// 
    /// VidyoClientDll        VidyoClient
    /// VidyoClientInitialize		Initialize
    /// VidyoClientSetEndpointInstanceId		SetEndpointID
    /// VidyoClientIsStarted		IsStarted
    /// VidyoClientStart		Start
    /// VidyoClientStop		Stop
    /// VidyoClientUninitialize		Uninitialize
    /// VidyoClientSendEvent		SendEvent
    /// VidyoClientSendRequest		SendRequest
    /// </summary>
    public class VidyoClient
    {
        #region constants

        /// <summary>
        /// The result codes from 1 to 33554432 are distinct powers of two, so a value combined with
        /// bitwise OR keeps each one recoverable with a bitwise AND, for example (code &amp;
        /// WRONG_SIZE) != 0. OK is 0, with no bit set.
        /// </summary>
        public const int OK = 0;
        public const int NO_ENGINE = 1;
        public const int WRONG_SIZE = 2;
        public const int WRONG_REQUEST = 4;
        public const int WRONG_MIC_NUM = 8;
        public const int SET_MIC = 16;
        public const int WRONG_SPEAKER_NUM = 32;
        public const int SET_SPEAKER = 64;
        public const int WRONG_CAMERA_NUM = 128;
        public const int SET_CAMERA = 256;
        public const int SET_USERID = 512;
        public const int SET_PASSWORD = 1024;
        public const int SET_SERVER_ADDRESS = 2048;
        public const int SET_SERVER_PORT = 4096;
        public const int SET_MEDIA_LOW_PORT = 8192;
        public const int SET_MEDIA_HIGH_PORT = 16384;
        public const int SET_ENABLE_LOGGING = 32768;
        public const int SET_AUTOANSWER = 65536;
        public const int SET_PROXY = 131072;
        public const int SET_LOGGING_WINDOW = 262144;
        public const int SET_ENTRYTONE = 524288;
        public const int INVALID_VIDEO_PREFERENCE = 1048576;
        public const int SET_SELFVIEW_LOOPBACK_POLICY = 2097152;
        public const int DEVICE_NOT_SUPPORTED = 4194304;
        public const int AGC_ON = 8388608;
        public const int INVALID_AEC_VALUE = 16777216;
        public const int INVALID_AGC_VALUE = 33554432;
        /// <summary>
        /// From here the values repeat earlier ones. CONSTRUCT_REMOTE, WRONG_URI, CAPTURER_STAT and
        /// GET_WINDOWS all equal WRONG_MIC_NUM (8), and LOCAL_SOURCE and GET_DESKTOPS equal SET_MIC
        /// (16). GET_EID, SET_EID, NOT_LICENSED and SET_LAYOUT_RECT match the four values from
        /// 1048576 to 8388608 above, so a bare number cannot tell these names apart.
        /// </summary>
        public const int CONSTRUCT_REMOTE = 8;
        public const int WRONG_URI = 8;
        public const int CAPTURER_STAT = 8;
        public const int LOCAL_SOURCE = 16;
        public const int GET_EID = 1048576;
        public const int SET_EID = 2097152;
        public const int NOT_LICENSED = 4194304;
        public const int SET_LAYOUT_RECT = 8388608;
        public const int GET_WINDOWS = 8;
        public const int GET_DESKTOPS = 16;

        /// <summary>
        /// These sizes are element counts for fixed-length buffers. Structs below use several of
        /// them as SizeConst, including URI_LEN, USERID_SIZE, MAX_URI_LEN, MAX_VISCA_COMMAND and
        /// DISPLAY_CONFERENCE_SIZE, so changing one changes the marshalled size of those structs,
        /// which must still match what the native library expects.
        /// </summary>
        public const int SIGNIN_SERVERADDRESS_SIZE = 192;
        public const int SIGNIN_SERVERPORT_SIZE = 8;
        public const int SIGNIN_USERNAME_SIZE = 190;
        public const int SIGNIN_PORTAL_ACCESS_KEY_SIZE = 257;
        public const int SIGNIN_PORTALADDRESS_SIZE = 128;
        public const int SIGNIN_PORTALVERSION_SIZE = 256;
        public const int SIGNIN_VIDYO_PROXY_ADDRESS_SIZE = 128;
        public const int SIGNIN_VIDYO_PROXY_PORT_SIZE = 8;
        public const int SIGNIN_VIDYO_PROXY_NUMBER = 8;
        public const int SERVER_ADDRESS_SIZE = 128;
        public const int SERVER_PORT_SIZE = 8;
        public const int SIGNIN_MAX_COOKIE_SIZE = 512;
        public const int TOKEN_VALIDITY_INTERVAL = 0;
        public const int LAC_KEY_SIZE = 129;
        /// <summary>
        /// The proxy option flags run from 1 to 8192, each a separate power of two.
        /// PROXY_WEB_ENABLE | PROXY_WEB_IE gives 24, and each flag is read back from such a value
        /// with a bitwise AND.
        /// </summary>
        public const int PROXY_VIDYO_FORCE = 1;
        public const int PROXY_VIDYO_AUTO = 2;
        public const int PROXY_VIDYO_MANUAL = 4;
        public const int PROXY_WEB_ENABLE = 8;
        public const int PROXY_WEB_IE = 16;
        public const int PROXY_WEB_LOCAL = 32;
        public const int PROXY_WEB_IE_AUTO_DETECT = 64;
        public const int PROXY_WEB_IE_AUTO_CONFIG_SCRIPT = 128;
        public const int PROXY_WEB_IE_MANUAL = 256;
        public const int PROXY_WEB_LOCAL_AUTO_DETECT = 512;
        public const int PROXY_WEB_LOCAL_AUTO_CONFIG_SCRIPT = 1024;
        public const int PROXY_WEB_LOCAL_MANUAL = 2048;
        public const int PROXY_VIDYO_FORCE_TO_VM = 4096;
        public const int PROXY_VIDYO_DO_NOT_USE_TO_VR = 8192;

        /// <summary>
        /// At 12 this equals MAX_INSTANCE_ID_SIZE further down, which is written as 11 + 1.
        /// </summary>
        public const int VIDYO_CLIENT_MAX_INSTANCE_ID_SIZE = 12;

        /// <summary>
        /// Request values run from 100100 to a MAX of 199999, all above this base. InEvent and
        /// OutEvent values stay between 99 and 99999, so the request numbering never overlaps the
        /// event numbering.
        /// </summary>
        public const int REQUEST_BASE = 100000;

        /// <summary>
        /// 35 * 1024 gives 35840.
        /// </summary>
        public const int MAX_PRIVATE_EVENT_DATA_SIZE = 1024 * 35;
        public const int NUM_USER_MESSAGE_CODES = 3;
        public const int MAX_USER_MESSAGE_STRING_SIZE = 257;
        public const int FIELD_SIZE = 64;
        public const int USERID_SIZE = 128;
        public const int PASSWORD_SIZE = 257;
        public const int DEVICE_NAME_SIZE = 128;
        public const int DEVICE_ID_SIZE = 257;
        public const int SERVERPORT_SIZE = 6;
        public const int MACADDRESS_SIZE = 18;
        public const int ROOMKEY_SIZE = 128;
        public const int PIN_SIZE = 17;
        public const int MAX_DEVICE_NUMBER = 30;
        public const int MAX_PARTICIPANTS_NUM = 24;
        public const int URI_LEN = 257;
        public const int DISPLAY_CONFERENCE_SIZE = 382;
        public const int MAX_URI_LEN = 257;
        public const int MAX_NUM_APP_WINDOWS = 128;
        public const int MAX_NUM_SHARABLE_WINDOWS_WHITE_LIST = 64;
        public const int MAX_SHARE_DISPLAY_DEVICE = 16;
        public const int MAX_REMOTE_SHARE_APP = 40;

        public const int PARTICIPANTS_LIMIT_AUTO = 32;

        public const int MAX_EID_SIZE = 129;
        public const int MAX_PID_SIZE = 129;
        public const int MAX_PORTAL_ADDRESS = 385;
        public const int MAX_PORTAL_HISTORY_NUMBER = 5;
        public const int MAX_PORTAL_HISTORY_SIZE = 392;
        public const int VIDYO_MANAGER_ID_SIZE = 64;
        public const int ENDPOINT_LOCATION_TAG_SIZE = 40;

        public const int MAX_LABEL_STRING_SIZE = 33;
        public const int MAX_ENTITY_ID = 257;
        public const int MAX_GET_PARTICIPANT_NAME = 128;
        public const int MAX_GET_PARTICIPANT_STATISTICS = 128;

        public const int MAX_VISCA_COMMAND = 128;

        public const int MAX_LOG_STRING_SIZE = 201;
        public const int MAX_INSTALLER_URI_SIZE = 936;

        /// <summary>
        /// 1024 + 1 gives 1025. The same count-plus-one form gives 257 for MAX_INTERFACE_LENGTH,
        /// and 64, 24, 12, 128, 64 and 128 for the six sums near the end of this region.
        /// </summary>
        public const int MAX_CHAT_MESSAGE_LEN = 1024 + 1;
        public const int VERSION_SIZE = 32;

        public const int MAX_PASSPHRASE_SIZE = 1024;

        public const int MAX_EXTERNAL_ACCESS_TOKEN_SIZE = 1024;

        public const int MAX_FONT_PATH_SIZE = 256;

        public const int MAX_PORTAL_PREFIX_SIZE = 17;

        public const int MAX_COMMAND_LEN = 4096;

        public const int MAX_INTERFACE_LENGTH = 256 + 1;

        public const int MAX_APPROVED_DOMAIN_NAMES = 10;

        //Default paths.  
        public const string DEF_PROGFILES_DIR = @"\Vidyo\Vidyo Desktop\";
        /// <summary>
        /// Verbatim @ strings keep each backslash literally. This key path has no leading backslash
        /// but ends with one, while DEF_PROGFILES_DIR and DEF_MYDOCS_DIR both start and end with
        /// one.
        /// </summary>
        public const string DEF_CONFIG_KEY_PATH = @"SOFTWARE\Vidyo\Vidyo Desktop\";
        public const string DEF_PRODUCT_NAME = @"VidyoDesktop";
        public const string DEF_MOBILEPRODUCT_NAME = @"VidyoMobile";
        public const string DEF_MYDOCS_DIR = @"\Vidyo Desktop\";
        /// <summary>
        /// This one starts with a backslash but has none at the end, so a path built by plain
        /// concatenation after it needs its own separator.
        /// </summary>
        public const string DEF_VIDYO_DIR = @"\Vidyo";
        public const int DEF_HELP_PORT = 63457;
        public const string DEF_LOG_BASE_FILENAME = @"VidyoDesktop_";

        public const int MAX_IPADDRESS_LEN = 48;

        public const int REFERENCE_NUMBER_LEN = 63 + 1;
        public const int APPLICATION_NAME_LEN = 23 + 1;

        public const int MAX_DYNAMIC_VIEWS = 16;

        public const int MAX_INSTANCE_ID_SIZE = 11 + 1;
        public const int MAX_EMAIL_ADDRESS_SIZE = 127 + 1;
        public const int MAX_EXTENSION_SIZE = 63 + 1;
        public const int SCREEN_ID_SIZE = 127 + 1;
        /// <summary>
        /// 1024 * 2 gives 2048.
        /// </summary>
        public const int MAX_LOG_LEN = 1024 * 2;

        #endregion // constants

        #region PInvokes
        ///* public static void VidyoClientFeatureControlConstructDefault (FeatureControl& featureControlParam); */
        [DllImport("VidyoClientDll.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = false)]
        private static extern void VidyoClientFeatureControlConstructDefault(IntPtr featureControlParam);
        /// <summary>
        /// Binds the same export as the import above, but from TilesVidyoClientDll.dll. Two externs
        /// cannot share one name and signature, so each Tiles extern carries a Tiles suffix and
        /// EntryPoint maps it back to the export name. Every import here uses Cdecl with
        /// SetLastError off, so Marshal.GetLastWin32Error carries nothing from these calls.
        /// </summary>
        [DllImport("TilesVidyoClientDll.dll", EntryPoint = "VidyoClientFeatureControlConstructDefault", CallingConvention = CallingConvention.Cdecl, SetLastError = false)]
        private static extern void VidyoClientFeatureControlConstructDefaultTiles(IntPtr featureControlParam);
        ///* VIDYO_CLIENT_DLL_API VidyoBool VidyoClientSetOptionalFeatures(const FeatureControl& featureControlParam); */
        [DllImport("VidyoClientDll.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = false)]
        private static extern VidyoBool VidyoClientSetOptionalFeatures(IntPtr featureControlParam);
        /// <summary>
        /// Receives a pointer to a FeatureControl block. Every FeatureControl field is a one-byte
        /// VidyoBool, so the block the native side reads is nine bytes.
        /// </summary>
        [DllImport("TilesVidyoClientDll.dll", EntryPoint = "VidyoClientSetOptionalFeatures", CallingConvention = CallingConvention.Cdecl, SetLastError = false)]
        private static extern VidyoBool VidyoClientSetOptionalFeaturesTiles(IntPtr featureControlParam);

        ///* VIDYO_CLIENT_DLL_API VidyoBool VidyoClientInitialize(OutEventCallback eventCb, void* data, const LogParams& logParams); */
        [DllImport("VidyoClientDll.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = false)]
        private static extern VidyoBool VidyoClientInitialize(OutEventCallback eventCb, IntPtr data, IntPtr logParams);
        /// <summary>
        /// The OutEventCallback delegate is marshalled to a native function pointer. The caller
        /// must keep that delegate object referenced for as long as native code may call it,
        /// because a collected delegate leaves the native side holding a dangling pointer.
        /// </summary>
        [DllImport("TilesVidyoClientDll.dll", EntryPoint = "VidyoClientInitialize", CallingConvention = CallingConvention.Cdecl, SetLastError = false)]
        private static extern VidyoBool VidyoClientInitializeTiles(OutEventCallback eventCb, IntPtr data, IntPtr logParams);
        ///* VIDYO_CLIENT_DLL_API VidyoBool VidyoClientSetEndpointInstanceId(const char* endpoint); */
        [DllImport("VidyoClientDll.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = false)]
        private static extern VidyoBool VidyoClientSetEndpointInstanceId(string endpoint);

        /* VIDYO_CLIENT_DLL_API VidyoBool VidyoClientIsStarted(void); */
        [DllImport("VidyoClientDll.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = false)]
        private static extern VidyoBool VidyoClientIsStarted();
        /// <summary>
        /// VidyoBool returns marshal as the one-byte enum, so the wrappers hand the raw byte to
        /// ConvertBool instead of treating it as a managed bool.
        /// </summary>
        [DllImport("TilesVidyoClientDll.dll", EntryPoint = "VidyoClientIsStarted", CallingConvention = CallingConvention.Cdecl, SetLastError = false)]
        private static extern VidyoBool VidyoClientIsStartedTiles();
        ///* VIDYO_CLIENT_DLL_API VidyoBool VidyoClientStart(OutEventCallback eventCb, void* data, const LogParams& logParams, VidyoWindowHandle* parentWindow, const VidyoRect& videoRect, AppStringsInfo* appStringsInfo, const ProfileParams& profileParams, VidyoBool reserved2); */
        [DllImport("VidyoClientDll.dll", EntryPoint = "VidyoClientStart", CallingConvention = CallingConvention.Cdecl, SetLastError = false)]
        private static extern VidyoBool VidyoClientStart(OutEventCallback eventCb,
                        IntPtr data,
                        IntPtr logParams,
                        IntPtr parentWindow,
                        IntPtr videoRect,
                        IntPtr appStringsInfo,
                        IntPtr profileParams,
                        VidyoBool reserved2);
        /// <summary>
        /// The eight arguments follow the native signature in order. Start fills data and
        /// appStringsInfo with IntPtr.Zero and reserved2 with VidyoBool.FALSE.
        /// </summary>
        [DllImport("TilesVidyoClientDll.dll", EntryPoint = "VidyoClientStart", CallingConvention = CallingConvention.Cdecl, SetLastError = false)]
        private static extern VidyoBool VidyoClientStartTiles(OutEventCallback eventCb,
                        IntPtr data,
                        IntPtr logParams,
                        IntPtr parentWindow,
                        IntPtr videoRect,
                        IntPtr appStringsInfo,
                        IntPtr profileParams,
                        VidyoBool reserved2);
        ///* VIDYO_CLIENT_DLL_API VidyoBool VidyoClientStop(void); */
        [DllImport("VidyoClientDll.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = false)]
        private static extern VidyoBool VidyoClientStop();
        [DllImport("TilesVidyoClientDll.dll", EntryPoint = "VidyoClientStop", CallingConvention = CallingConvention.Cdecl, SetLastError = false)]
        private static extern VidyoBool VidyoClientStopTiles();
        ///* VIDYO_CLIENT_DLL_API void VidyoClientUninitialize(void); */
        [DllImport("VidyoClientDll.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = false)]
        private static extern void VidyoClientUninitialize();
        /// <summary>
        /// The native call returns nothing, so Uninitialize has no status to report to its caller.
        /// </summary>
        [DllImport("TilesVidyoClientDll.dll", EntryPoint = "VidyoClientUninitialize", CallingConvention = CallingConvention.Cdecl, SetLastError = false)]
        private static extern void VidyoClientUninitializeTiles();

        ///* VIDYO_CLIENT_DLL_API VidyoBool VidyoClientSendEvent(InEvent inEvent, void* param, int paramSize); */
        [DllImport("VidyoClientDll.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = false)]
        private static extern VidyoBool VidyoClientSendEvent(InEvent inEvent, IntPtr param, Int32 paramSize);
        /// <summary>
        /// paramSize is the byte count of the block at param. The wrappers pass IntPtr.Zero with 0
        /// for events without data, and Marshal.SizeOf of the payload struct otherwise.
        /// </summary>
        [DllImport("TilesVidyoClientDll.dll", EntryPoint = "VidyoClientSendEvent", CallingConvention = CallingConvention.Cdecl, SetLastError = false)]
        private static extern VidyoBool VidyoClientSendEventTiles(InEvent inEvent, IntPtr param, Int32 paramSize);


        ///* VIDYO_CLIENT_DLL_API uint32_t VidyoClientSendRequest(Request request, void* param, int paramSize); */
        [DllImport("VidyoClientDll.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = false)]
        private static extern uint VidyoClientSendRequest(Request request, IntPtr param, Int32 paramSize);
        /// <summary>
        /// Unlike the other imports this returns a uint, which SendRequest and SendRequest&lt;T&gt;
        /// hand back unchanged instead of converting it to bool.
        /// </summary>
        [DllImport("TilesVidyoClientDll.dll", EntryPoint = "VidyoClientSendRequest", CallingConvention = CallingConvention.Cdecl, SetLastError = false)]
        private static extern uint VidyoClientSendRequestTiles(Request request, IntPtr param, Int32 paramSize);


        #endregion
        /// <summary>
        /// Turns a NUL-padded UTF-8 byte buffer into a string that ends before the first U+0000. It
        /// converts the bytes to UTF-16, scans the decoded chars for a zero, and decodes only that
        /// prefix again. For input 48 69 00 41 the chars are 'H', 'i', NUL, 'A'; the scan stops at
        /// X = 2, and GetString reads 4 bytes to give "Hi". Input with no zero returns the whole
        /// text, an empty array gives an empty string, and a null array makes Encoding.Convert
        /// throw ArgumentNullException.
        /// </summary>
        public static string UnicodeStringFromUtf8Array(byte[] bytUTF8)
        {
            // Invalid UTF-8 sequences become U+FFFD under the default UTF8 fallback, and a
            // multi-byte sequence such as C3 A9 becomes one char, so the loop below counts chars,
            // not input bytes.
            byte[] bytUnicode = Encoding.Convert(Encoding.UTF8, Encoding.Unicode, bytUTF8);
            int CharCount = Encoding.Unicode.GetCharCount(bytUnicode);
            char[] chrText = Encoding.Unicode.GetChars(bytUnicode);
            int X = 0;

            // X is declared outside the loop so its value survives the break. It ends as the index
            // of the first NUL, or as CharCount when there is none.
            for (X = 0; X < CharCount; X++)
            {
                if (chrText[X] == 0x0000)
                    break;
            }

            // Each UTF-16 code unit is two bytes, so X chars span X * 2 bytes of bytUnicode. A
            // surrogate pair counts as two chars and four bytes, so the byte range stays aligned.
            return Encoding.Unicode.GetString(bytUnicode, 0, X * 2);
        }


        #region core public functions

        /// <summary>
        /// Asks the native library to fill a FeatureControl with its defaults. A zeroed struct is
        /// copied to unmanaged memory, the chosen import writes into that memory, and IntPtrToObj
        /// copies the result back into param.
        /// </summary>
        public static void FeatureControlConstructDefault(out FeatureControl param, bool tiles)
        {
            // param is an out parameter and must be assigned before it is used. Its default value
            // has every flag 0, which is VidyoBool.FALSE, and gives the native side a known
            // starting block.
            param = new FeatureControl();
            // The native call writes to the block at ptr, not to param, so the managed struct
            // changes only through the copy-back below.
            IntPtr ptr = ObjToIntPtr(param);
            if (tiles)
                VidyoClientFeatureControlConstructDefaultTiles(ptr);
            else
                VidyoClientFeatureControlConstructDefault(ptr);

            // Without this copy-back the caller would only ever see the zeroed struct created
            // above.
            IntPtrToObj(ptr, out param);
        }

        /// <summary>
        /// Copies the caller's FeatureControl into unmanaged memory and passes its pointer on. The
        /// result is true only when the native call returns VidyoBool.TRUE.
        /// </summary>
        public static bool SetOptionalFeatures(FeatureControl featureControlParam, bool tiles)
        {
            IntPtr ptr = ObjToIntPtr(featureControlParam);
            if (tiles)
                return ConvertBool(VidyoClientSetOptionalFeaturesTiles(ptr));
            else
                return ConvertBool(VidyoClientSetOptionalFeatures(ptr));
        }

        /// <summary>
        /// Registers eventCb with the chosen library and passes a copy of logParams. The IntPtr
        /// fields inside logParams are copied as pointer values only, so the strings their setters
        /// allocated must still be alive when the native side reads them.
        /// </summary>
        public static bool Initialize(OutEventCallback eventCb, LogParams logParams, bool tiles)
        {
            IntPtr lptr = ObjToIntPtr(logParams);
            if (tiles)
                return ConvertBool(VidyoClientInitializeTiles(eventCb, IntPtr.Zero, lptr));
            else
                return ConvertBool(VidyoClientInitialize(eventCb, IntPtr.Zero, lptr));
        }

        /// <summary>
        /// There is no Tiles import for this export, so this call always reaches
        /// VidyoClientDll.dll. The import sets no CharSet, so the string is passed as a
        /// NUL-terminated ANSI copy that lasts for the call.
        /// </summary>
        public static bool SetEndpointID(string endpointID)
        {
            return ConvertBool(VidyoClientSetEndpointInstanceId(endpointID));
        }

        /// <summary>
        /// Returns what the chosen library reports at the moment of the call; nothing is cached on
        /// the managed side.
        /// </summary>
        public static bool IsStarted(bool tiles)
        {
            if (tiles)
                return ConvertBool(VidyoClientIsStartedTiles());
            else
                return ConvertBool(VidyoClientIsStarted());
        }

        /// <summary>
        /// Builds three unmanaged blocks (the log settings, a video rectangle at the origin sized
        /// from videoSize, and the profile settings). Their pointers go, together with parentWindow
        /// and eventCb, to the chosen start import.
        /// </summary>
        public static bool Start(OutEventCallback eventCb, LogParams logParams, IntPtr parentWindow, System.Drawing.Size videoSize, ProfileParams profileParams, bool tiles)
        {
            IntPtr lptr = ObjToIntPtr(logParams);
            // The rectangle always starts at (0, 0). Width and Height are cast to uint, so a 640 x
            // 480 size gives width 640 and height 480, while a width of -1 would wrap to
            // 4294967295 in the default unchecked context.
            IntPtr vptr = ObjToIntPtr(new VidyoRect { xPos = 0, yPos = 0, width = (uint)videoSize.Width, height = (uint)videoSize.Height });
            // ProfileParams, like LogParams, carries string pointers set through its setters. Only
            // the pointer values are copied into this block, not the strings they point to.
            IntPtr pptr = ObjToIntPtr(profileParams);
            if (tiles)
                return ConvertBool(VidyoClientStartTiles(eventCb, IntPtr.Zero, lptr, parentWindow, vptr, IntPtr.Zero, pptr, VidyoBool.FALSE));
            else
                return ConvertBool(VidyoClientStart(eventCb, IntPtr.Zero, lptr, parentWindow, vptr, IntPtr.Zero, pptr, VidyoBool.FALSE));
        }

        /// <summary>
        /// Stops the chosen library and returns true only when the native call returns
        /// VidyoBool.TRUE.
        /// </summary>
        public static bool Stop(bool tiles)
        {
            if (tiles)
                return ConvertBool(VidyoClientStopTiles());
            else
                return ConvertBool(VidyoClientStop());
        }

        /// <summary>
        /// Calls the chosen library's uninitialize export. It has no return value, so nothing is
        /// passed back.
        /// </summary>
        public static void Uninitialize(bool tiles)
        {
            if (tiles)
                VidyoClientUninitializeTiles();
            else
                VidyoClientUninitialize();
        }

        /// <summary>
        /// Sends an event that carries no data, as a null pointer with size 0. It returns the raw
        /// VidyoBool, so callers compare it with VidyoBool.TRUE or pass it to ConvertBool.
        /// </summary>
        public static VidyoBool SendEvent(InEvent inEvent, bool tiles)
        {
            if (tiles)
                return VidyoClientSendEventTiles(inEvent, IntPtr.Zero, 0);
            else
                return VidyoClientSendEvent(inEvent, IntPtr.Zero, 0);
        }

        /// <summary>
        /// Sends an event with a struct payload. param is copied into a fresh unmanaged block of
        /// Marshal.SizeOf bytes, the pointer and size go to the chosen import, and the block is
        /// freed whether the call returns or throws. For InEventMute the block is one byte, 1 for
        /// TRUE; for InEventResize it is 16 bytes. A T that Marshal.SizeOf rejects throws before
        /// any native call.
        /// </summary>
        public static VidyoBool SendEvent<T>(InEvent inEvent, T param, bool tiles)
        {
            IntPtr p;
            Int32 s;

            ObjToIntPtr(param, out p, out s);
            try
            {
                if (tiles)
                    return VidyoClientSendEventTiles(inEvent, p, s);
                else
                    return VidyoClientSendEvent(inEvent, p, s);
            }
            finally
            {
                // The finally frees the block even if the import throws. The native side must
                // therefore not keep using p after SendEvent returns, because that memory is
                // released here.
                Marshal.FreeCoTaskMem(p);
            }
        }

        /// <summary>
        /// Sends a request without data, as a null pointer with size 0, and returns the native uint
        /// unchanged.
        /// </summary>
        public static uint SendRequest(Request request, bool tiles)
        {
            if (tiles)
                return VidyoClientSendRequestTiles(request, IntPtr.Zero, 0);
            else
                return VidyoClientSendRequest(request, IntPtr.Zero, 0);
        }

        /// <summary>
        /// Round-trips a struct through the native library. param is copied to unmanaged memory,
        /// the chosen import reads and may overwrite that block, and the block is copied back into
        /// param before it is freed. Whatever the native side writes, for instance into a
        /// RequestConfiguration, therefore reaches the caller through param, while ret carries the
        /// native return value.
        /// </summary>
        public static uint SendRequest<T>(Request request, ref T param, bool tiles)
        {
            uint ret;
            IntPtr p;
            Int32 s;

            // The current field values of param go in, so any field the native side reads as input
            // must be set before the call.
            ObjToIntPtr(param, out p, out s);
            try
            {
                if (tiles)
                    ret = VidyoClientSendRequestTiles(request, p, s);
                else
                    ret = VidyoClientSendRequest(request, p, s);

                // The copy-back runs inside try so that it happens before the finally frees p. If
                // the import throws, param keeps the value it had before the call.
                IntPtrToObj(p, out param);
            }
            finally
            {
                // The block is freed after the copy-back, so it is never read once released.
                Marshal.FreeCoTaskMem(p);
            }
            return ret;
        }

        /// <summary>
        /// Performs the same steps as UnicodeStringFromUtf8Array above and gives the same result
        /// for the same input: UTF-8 to UTF-16, cut at the first NUL char.
        /// </summary>
        public static string UnicodeStringFromUTF8Array(byte[] byteUTF8)
        {
            byte[] byteUnicode = System.Text.Encoding.Convert(System.Text.Encoding.UTF8, System.Text.Encoding.Unicode, byteUTF8);
            int CharCount = System.Text.Encoding.Unicode.GetCharCount(byteUnicode);
            char[] chrText = System.Text.Encoding.Unicode.GetChars(byteUnicode);
            int X;

            for (X = 0; X < CharCount; X++)
            {
                if (chrText[X] == 0x0000)
                    break;
            }

            // X * 2 turns the char count into a byte count, because each UTF-16 code unit takes
            // two bytes.
            return System.Text.Encoding.Unicode.GetString(byteUnicode, 0, X * 2);
        }
        #endregion // core public functions

        #region bool conversions
        /// <summary>
        /// Only the byte value of VidyoBool.TRUE, which is 1, maps to true. 0 maps to false, and so
        /// does any other byte a native call might return, such as 2.
        /// </summary>
        public static bool ConvertBool(VidyoBool input)
        {
            return (input == VidyoBool.TRUE) ? true : false;
        }
        /// <summary>
        /// false becomes VidyoBool.FALSE (0) and true becomes VidyoBool.TRUE (1).
        /// </summary>
        public static VidyoBool ConvertBool(bool input)
        {
            return (input == false) ? VidyoBool.FALSE : VidyoBool.TRUE;
        }
        #endregion // bool conversions

        #region struct marshalling

        /// <summary>
        /// Short form that drops the size. The returned block holds a copy of obj and belongs to
        /// the caller, who frees it with Marshal.FreeCoTaskMem once no native code needs it.
        /// </summary>
        public static IntPtr ObjToIntPtr<T>(T obj)
        {
            IntPtr ptr;
            Int32 size;
            ObjToIntPtr(obj, out ptr, out size);

            return ptr;
        }

        /// <summary>
        /// Allocates a COM task memory block of exactly the marshalled size of obj and copies obj
        /// into it. It returns both the pointer and the size, so callers can pass the size to
        /// native code and free the pointer later.
        /// </summary>
        public static void ObjToIntPtr<T>(T obj, out IntPtr ptr, out Int32 size)
        {
            // obj is boxed, so SizeOf measures the marshalled layout of its runtime type, which
            // can differ from its managed size. For example, InEventLogin measures 648, because
            // each of its ANSI ByValTStr fields takes SizeConst bytes.
            size = Marshal.SizeOf(obj);
            // AllocCoTaskMem does not zero the block, so its contents come only from the
            // StructureToPtr copy that follows.
            ptr = Marshal.AllocCoTaskMem(size);
            // Copies each field into the block, turning string fields into fixed-length character
            // arrays as their MarshalAs attributes direct.
            Marshal.StructureToPtr(obj, ptr, true);
        }

        /// <summary>
        /// Creates a new managed instance of T from the bytes at ptr. It is a copy, so later
        /// changes to the unmanaged block do not reach obj, and ptr stays owned by whoever
        /// allocated it.
        /// </summary>
        public static void IntPtrToObj<T>(IntPtr ptr, out T obj)
        {
            obj = (T)Marshal.PtrToStructure(ptr, typeof(T));
        }

        #endregion // struct marshalling

        #region struct and enum constructs

        /// <summary>
        /// Log settings passed by pointer to Initialize and Start. The string fields are raw
        /// pointers that stay IntPtr.Zero until their setters run.
        /// </summary>
        public struct LogParams
        {
            public IntPtr logLevelsAndCategories;
            /// <summary>
            /// In a 64-bit process four pad bytes follow this uint so the next pointer aligns to 8,
            /// making the struct 48 bytes; in a 32-bit process it is 24.
            /// </summary>
            public uint logSize;
            public IntPtr pathToLogDir;
            public IntPtr logBaseFileName;
            public IntPtr pathToDumpDir;
            public IntPtr pathToConfigDir;

            /// <summary>
            /// Each setter allocates an ANSI, NUL-terminated copy in COM task memory and stores its
            /// pointer in this struct. Because the struct is a value type, a setter must be called
            /// on a variable and not on a temporary copy such as a property's return value, or the
            /// pointer is lost with the copy.
            /// </summary>
            public void setLogLevelsAndCategories(string logLevelsAndCategoriesString)
            {
                // The caller owns this block and frees it with Marshal.FreeCoTaskMem once the
                // native side no longer uses it. A null string leaves the field IntPtr.Zero.
                logLevelsAndCategories = Marshal.StringToCoTaskMemAnsi(logLevelsAndCategoriesString);
            }

            public void setPathToLogDir(string pathToLogDirString)
            {
                pathToLogDir = Marshal.StringToCoTaskMemAnsi(pathToLogDirString);
            }

            public void setLogBaseFileName(string logBaseFileNameString)
            {
                logBaseFileName = Marshal.StringToCoTaskMemAnsi(logBaseFileNameString);
            }

            public void setPathToDumpDir(string pathToDumpDirString)
            {
                pathToDumpDir = Marshal.StringToCoTaskMemAnsi(pathToDumpDirString);
            }

            public void setPathToConfigDir(string pathToConfigDirString)
            {
                pathToConfigDir = Marshal.StringToCoTaskMemAnsi(pathToConfigDirString);
            }
        }

        /// <summary>
        /// Profile settings for Start: eight string pointers, an int and one more pointer. Seven of
        /// the pointers have setters, while PRODUCT_VERSION and argvList are assigned directly and
        /// portNumber is a plain value.
        /// </summary>
        public struct ProfileParams
        {
            public IntPtr PROGFILES_DIR;
            public IntPtr CONFIG_KEY_PATH;
            public IntPtr PRODUCT_NAME;
            public IntPtr PRODUCT_VERSION;
            public IntPtr MYDOCS_DIR;
            public IntPtr VIDYO_DIR;
            public IntPtr CERT_FILE_DIR;
            public IntPtr INSTALLED_APP_DIR;
            /// <summary>
            /// In a 64-bit process this int sits at offset 64 and is padded to 72 so argvList
            /// aligns, for 80 bytes in all; in a 32-bit process the struct is 40 bytes.
            /// </summary>
            public int portNumber;
            public IntPtr argvList;

            /// <summary>
            /// Each setter here follows the LogParams pattern: an ANSI copy in COM task memory,
            /// owned by the caller, stored in this struct as a raw pointer.
            /// </summary>
            public void setPROGFILES_DIR(string PROGFILES_DIRString)
            {
                PROGFILES_DIR = Marshal.StringToCoTaskMemAnsi(PROGFILES_DIRString);
            }

            public void setCONFIG_KEY_PATH(string CONFIG_KEY_PATHString)
            {
                CONFIG_KEY_PATH = Marshal.StringToCoTaskMemAnsi(CONFIG_KEY_PATHString);
            }

            public void setPRODUCT_NAME(string PRODUCT_NAMEString)
            {
                PRODUCT_NAME = Marshal.StringToCoTaskMemAnsi(PRODUCT_NAMEString);
            }

            public void setMYDOCS_DIR(string MYDOCS_DIRString)
            {
                MYDOCS_DIR = Marshal.StringToCoTaskMemAnsi(MYDOCS_DIRString);
            }

            public void setVIDYO_DIR(string VIDYO_DIRString)
            {
                VIDYO_DIR = Marshal.StringToCoTaskMemAnsi(VIDYO_DIRString);
            }

            public void setCERT_FILE_DIR(string CERT_FILE_DIRString)
            {
                CERT_FILE_DIR = Marshal.StringToCoTaskMemAnsi(CERT_FILE_DIRString);
            }

            public void setINSTALLED_APP_DIR(string INSTALLED_APP_DIRString)
            {
                INSTALLED_APP_DIR = Marshal.StringToCoTaskMemAnsi(INSTALLED_APP_DIRString);
            }
        }
        /// <summary>
        /// Sixteen bytes, with a signed origin and an unsigned size; Start always sets the origin
        /// to 0.
        /// </summary>
        public struct VidyoRect
        {
            public Int32 xPos;
            public Int32 yPos;
            public UInt32 width;
            public UInt32 height;
        }

        /// <summary>
        /// Nine one-byte VidyoBool fields make a nine-byte block with no padding, and a default
        /// instance has every flag FALSE.
        /// </summary>
        public struct FeatureControl
        {
            public VidyoBool disableLectureMode;
            public VidyoBool disableLocalMicrophone;
            public VidyoBool disableLocalSpeaker;
            public VidyoBool disableLocalCamera;
            public VidyoBool disableAutoLoginAtClientStart;
            public VidyoBool disableVidyoPortalInterface;
            public VidyoBool enableVirtualCameraInterface;
            public VidyoBool enableOpusAudioCodec;
            public VidyoBool disableUiPinning;
        }

        /// <summary>
        /// Backed by byte, so every VidyoBool field or return value is one byte, with FALSE = 0 and
        /// TRUE = 1.
        /// </summary>
        public enum VidyoBool : byte { FALSE, TRUE }
        /// <summary>
        /// The values run from PANRIGHT = 0 to VISCARESPONSE = 8 and travel as 4-byte ints inside
        /// InEventControlCamera and OutEventControlCamera.
        /// </summary>
        public enum CameraControlCommand { PANRIGHT, PANLEFT, TILTUP, TILTDOWN, ZOOMIN, ZOOMOUT, POSITION, VISCACOMMAND, VISCARESPONSE }
        public enum ClientType { M, V, W, R, L, S, U, T, X, A, I, UNKNOWN }
        public enum MediaControlType
        {
            VIDYO_CLIENT_MEDIA_CONTROL_TYPE_VIDEO,
            VIDYO_CLIENT_MEDIA_CONTROL_TYPE_APPLICATION,
            VIDYO_CLIENT_MEDIA_CONTROL_TYPE_AUDIO,
            VIDYO_CLIENT_MEDIA_CONTROL_TYPE_UNKNOWN
        }
        /// <summary>
        /// NONE, PIP, DOCK and OTHER are 0, 1, 2 and 4, so the three nonzero values are distinct
        /// powers of two.
        /// </summary>
        public enum PreviewMode { NONE = 0, PIP = 1, DOCK = 2, OTHER = 4 }
        /// <summary>
        /// Numbering starts at 1, giving INTERNAL = 1, EXTERNAL = 2 and APPLICATION = 3, so a
        /// zeroed signinType matches no named member.
        /// </summary>
        public enum SignIn { INTERNAL = 1, EXTERNAL, APPLICATION }
        /// <summary>
        /// Members take implicit values from CHANGES_TO_AUDIO_VIDEO_DEVICES = 0 upward in
        /// declaration order. Inserting or moving a member therefore shifts every later number away
        /// from what native code sends; NO_MESSAGE is last.
        /// </summary>
        public enum UserMessageType
        {
            CHANGES_TO_AUDIO_VIDEO_DEVICES,
            CANNOT_DETERMINE_LOG_PATH,
            CANNOT_DETERMINE_INSTALLED_PATH,
            CANNOT_WRITE_LOG_FILE,
            INIT_ERROR,
            INIT_ERROR_VIDYO_SDK_BASE,
            INIT_ERROR_FRAMEWORK_LOG,
            INIT_ERROR_VIDYO_DESKTOP_LOG,
            INIT_ERROR_VIDYOPROXY_LOG,
            INIT_ERROR_SDK_CLIENT,
            INIT_ERROR_CONSTRUCTION_VD_LOGIC,
            INIT_ERROR_START_VD_LOGIC,
            INIT_ERROR_VD_HELPER_CONSTRUCT,
            INIT_ERROR_VD_HELPER_START,
            INIT_ERROR_CONSTRUCTION_STRING_TRANSLATION_TABLE,
            INIT_ERROR_SSE2_CHECK_FAILED,
            TASKBAR_ICON_ERROR,
            CONF_STATUS_HOTKEY,
            AUDIO_DEBUG_HOTKEY,
            LOG_SETTINGS_HOTKEY,
            APP_SERVER_COMM_ERROR,
            PROTOCOL_VERSION_ERROR,
            INVALIDUSER_ERROR,
            INVALIDMAC_ERROR,
            USERINCONF_ERROR,
            INVALIDCONF_ERROR,
            MAXPORTS_ERROR,
            LOCKEDCONF_ERROR,
            NOROUTER_ERROR,
            CONFMAXUSERS_ERROR,
            MAXDESKTOPS_ERROR,
            OFFLINECALLER_ERROR,
            OFFLINECALLEE_ERROR,
            INTERNAL_ERROR,
            START_VIDEO_INTERNAL_ERROR,
            START_AUDIO_INTERNAL_ERROR,
            CONTACT_USER_INTERNAL_ERROR,
            USER_NO_ANSWER,
            ROUTER_REJECT_JOIN_ERROR,
            OTHER_PARTY_HANGUP,
            NO_CAMERA,
            NO_MICROPHONE,
            JOIN_INTERNAL_ERROR,
            NO_SPEAKERS,
            COMPLETE_CALL_INTERNAL_ERROR,
            JOIN_ERROR,
            CALLER_CANCELLED,
            CALLEE_DECLINED,
            LOGGED_IN_ELSEWHERE_ERROR,
            NOT_LOGGED_IN_ERROR,
            IN_CALL_ERROR,
            IN_CALL_OR_CONFERENCE_ERROR,
            UNEXPECTED_ERROR,
            CALL_INTERNAL_ERROR,
            SIGNIN_INTERNAL_ERROR,
            ACCEPT_INTERNAL_ERROR,
            IGNORE_INTERNAL_ERROR,
            RESTART_VIDEO_INTERNAL_ERROR,
            LOCK_INTERNAL_ERROR,
            MISSING_VALUE_F_OPTION_ERROR,
            MISSING_VALUE_L_OPTION_ERROR,
            MISSING_VALUE_LS_OPTION_ERROR,
            RANGE_LS_OPTION_ERROR,
            MISSING_VALUE_CH_OPTION_ERROR,
            RANGE_CH_OPTION_ERROR,
            MISSING_VALUE_CW_OPTION_ERROR,
            RANGE_CW_OPTION_ERROR,
            MISSING_VALUE_LP_OPTION_ERROR,
            RANGE_LP_OPTION_ERROR,
            MISSING_VALUE_MD_OPTION_ERROR,
            RANGE_MD_OPTION_ERROR,
            MISSING_VALUE_P_OPTION_ERROR,
            MISSING_VALUE_S_OPTION_ERROR,
            MISSING_VALUE_U_OPTION_ERROR,
            DIRECT_X_DISABLED_ERROR,
            NO_DIRECT_X_ERROR,
            NO_MAC_ADDR_ERROR,
            DISCONNECTED_FROM_CONFERENCE,
            CONNECTION_TO_SERVER_LOST,
            HEARTBEAT_FAILED,
            DISCONNECTED,
            HTTP_RESPONSE_CODE,
            HTTP_RESPONSE_407,
            INVITATION_TIMED_OUT,
            PROXY_CONNECT_ERROR,
            COULDNT_RESOLVE_PROXY,
            QUEUE_INTERNAL_ERROR,
            INACTIVE_EID,
            LOGGED_OUT_BY_SERVER,
            NETWORK_CONNECTIVITY,
            CALL_TIMED_OUT,
            WEB_PROXY_ERROR,
            REGISTER_LICENSE_COM_ERROR,
            REGISTER_LICENSE_OTHER,
            CHECK_UPDATES_NORMAL_MSG,
            SELECTED_DEVICE_LOST_MSG,
            DEVICE_SELECTION_CHANGED_MSG,
            AUDIO_ECHO_COUPLING_WARNING,
            DIAGNOSTICS_REPORT_GENERATED,
            TOO_FREQUENT_START_VIDEO_IGNORED,
            TOO_FREQUENT_STOP_VIDEO_IGNORED,
            BAD_STUN_SERVER,
            NO_NW_INTERFACES,
            FAILED_OPEN_MEDIA_CONNECTION,
            QUEUE_FATAL_ERROR,
            NO_MESSAGE
        }
        /// <summary>
        /// The first four members are 0 to 3. Implicit numbering resumes after each explicit value:
        /// ADVANCED_720p15 and ADVANCED_720p30 become 11 and 12 after 10, and VIDYOROOM_VGA through
        /// VIDYOROOM_HD1080 become 51 to 54 after 50.
        /// </summary>
        public enum VideoPreferences
        {
            BEST_QUALITY,
            BEST_FRAMERATE,
            BEST_RESOLUTION,
            LIMITED_BANDWIDTH,
            ADVANCED_360p30 = 4,
            ADVANCED_450p30 = 10,
            ADVANCED_720p15,
            ADVANCED_720p30,
            TENEIGHTYp30 = 20,
            ADVANCED_360p15 = 22,
            VIDYOROOM_SVGA = 50,
            VIDYOROOM_VGA,
            VIDYOROOM_SUB_HD,
            VIDYOROOM_HD,
            VIDYOROOM_HD1080
        }
        /// <summary>
        /// Values 0 to 3, read as a 4-byte int from the native block of an
        /// OutEventRemoteSourceChanged.
        /// </summary>
        public enum VidyoClientSourceType
        {
            VIDYO_CLIENT_SOURCE_TYPE_VIDEO,
            VIDYO_CLIENT_SOURCE_TYPE_APPLICATION,
            VIDYO_CLIENT_SOURCE_TYPE_AUDIO,
            VIDYO_CLIENT_SOURCE_TYPE_UNKNOWN
        }
        #region InEvents
        /// <summary>
        /// Event codes for SendEvent, grouped by hundreds, with MIN = 99 and MAX = 99999 bracketing
        /// the others. Every value is explicit, so members can be reordered safely but their
        /// numbers must not change.
        /// </summary>
        public enum InEvent
        {
            MIN = 99,
            SIGN_IN = 100,
            CANCEL = 200,
            LEAVE = 201,
            ANSWER = 300,
            DECLINE = 301,
            PREVIEW = 400,
            MUTE_AUDIO_IN = 500,
            MUTE_AUDIO_OUT = 501,
            MUTE_VIDEO = 502,
            MUTE_DEFAULT_RENDERING = 503,
            SHARE = 600,
            UNSHARE = 601,
            SEND_FRAME = 602,
            SETUP_CAMERA = 700,
            RESIZE = 800,
            PARTICIPANTS_LIMIT = 900,
            LAYOUT = 901,
            SET_BACKGROUND_COLOR = 902,
            PLAY_SOUND = 1000,
            PLAY_RINGTONE = 1001,
            PLAY_CALLING_TONE = 1002,
            SET_ECHO_DETECT = 1100,
            SET_ECHO_CANCEL = 1101,
            SET_AUDIO_AGC = 1200,
            PLAY_DIAL_TONE = 1300,
            START_PLAYING_CONTINUOUS_DIAL_TONE = 1301,
            STOP_PLAYING_CONTINUOUS_DIAL_TONE = 1302,
            CONTROL_CAMERA = 1400,
            SET_PARTICIPANT_VIDEO_MODE = 1401,
            START_FRAMEWORK = 1500,
            SET_MONITORS = 1501,
            SET_SEND_BANDWIDTH = 1502,
            RAW_FRAME = 1503,
            SET_NETWORK_INTERFACE = 1504,
            LOGIN = 1600,
            LOGIN_CANCEL = 1601,
            LICENSE = 1602,
            SIGNOFF = 1603,
            ROOM_LINK = 1604,
            CLIENT_VERSION_ON_SERVER = 1605,
            ROOM_LINK_EX = 1606,
            SET_OFFLINE = 1700,
            SET_FREEZE_IMAGE = 1701,
            SET_ORIENTATION = 1702,
            TELEPHONE_CALL = 1704,
            SET_FONT_FILE = 1705,
            ENABLE_STATUS_BAR = 1800,
            ENABLE_BUTTON_BAR = 1801,
            TOGGLE_VIDEO_DOCK = 1802,
            TOGGLE_APPLICATION_DOCK = 1803,
            TOGGLE_CAMERA = 1804,
            CONFERENCE_MEDIA_START = 1805,
            RENDERER_SHOW_ICON = 1901,
            GROUP_CHAT = 2000,
            PRIVATE_CHAT = 2001,
            SET_DISPLAY_NAME = 3000,
            RESET_DISPLAY_NAME = 3100,
            LECTURE_CLEAR_RAISE_HAND = 3200,
            START_WATCH_VIDEO_SOURCE = 3210,
            STOP_WATCH_VIDEO_SOURCE = 3211,
            SET_DYNAMIC_WATCH_VIDEO_SOURCE = 3212,
            START_WATCH_SELF_VIEW = 3213,
            STOP_WATCH_SELF_VIEW = 3214,
            SET_RENDERER_VISIBLE = 3215,
            RESTART_WATCH_VIDEO_SOURCE = 3216,
            START_ACQUIRE_AUDIO = 3220,
            STOP_ACQUIRE_AUDIO = 3221,
            START_VIDEO_SEND = 3225,
            STOP_VIDEO_SEND = 3226,
            SEND_VIDEO_FRAME = 3227,
            START_AUDIO_SEND = 3230,
            STOP_AUDIO_SEND = 3231,
            SEND_AUDIO_FRAME = 3232,
            CONTROL_CONFERENCE_ROOM_SETTINGS = 3240,
            PRECALL_TEST_CAMERA = 3245,
            PRECALL_TEST_MICROPHONE = 3246,
            START_PRECALL_TEST_SPEAKER = 3247,
            STOP_PRECALL_TEST_SPEAKER = 3248,
            CONFERENCE_CONTROL_ALL_PARTICIPANTS = 3260,
            CONFERENCE_CONTROL_PARTICIPANT = 3270,
            PORTAL_SERVICE = 4000,
            DISABLE_SHARE_EVENTS = 4010,
            ENABLE_SHARE_EVENTS = 4011,
            SELECT_SPEAKER = 4020,
            GROUP_COMMAND = 5000,
            PRIVATE_COMMAND = 5010,
            MAX = 99999
        }
        #region InEvent Entities
        /// <summary>
        /// With no CharSet set, the ByValTStr fields are ANSI arrays of SizeConst bytes, and a
        /// longer string is cut to SizeConst - 1 chars plus a NUL, so portalUri keeps at most 256
        /// chars. The text takes 257 + 128 + 257 = 642 bytes, padded to 644 for the 4-byte
        /// clientType, 648 in all.
        /// </summary>
        public struct InEventLogin
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = URI_LEN)]
            public string portalUri;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = USERID_SIZE)]
            public string userName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = URI_LEN)]
            public string userPass;
            public ClientType clientType;
        }
        /// <summary>
        /// A single VidyoBool, so SendEvent passes a one-byte block.
        /// </summary>
        public struct InEventMute
        {
            public VidyoBool willMute;
        }
        /// <summary>
        /// The 4-byte PreviewMode plus one VidyoBool, padded to 8 bytes.
        /// </summary>
        public struct InEventPreview
        {
            public PreviewMode PreviewMode;
            public VidyoBool primaryDisplay;
        }
        /// <summary>
        /// Four uints, 16 bytes.
        /// </summary>
        public struct InEventResize
        {
            public uint x;
            public uint y;
            public uint width;
            public uint height;
        }
        public struct InEventLayout
        {
            public uint numPreferred;
        }
        /// <summary>
        /// The text fields are ANSI ByValTStr of 257, 128 and 128 bytes around the 4-byte command
        /// enum, with preset as a trailing byte. Field order fixes every offset, so it must not
        /// change.
        /// </summary>
        public struct InEventControlCamera
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_URI_LEN)]
            public string uri;
            public CameraControlCommand cameraCommand;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string commandId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_VISCA_COMMAND)]
            public string commandData;
            public byte preset;
        }
        #region StartWatchVideoSource
        /// <summary>
        /// Embedded inline, not by pointer, in InEventStartWatchVideoSource and
        /// InEventStopWatchVideoSource, so its size is part of theirs: 257 ANSI bytes, padded to
        /// 260, then two 4-byte fields, 268 in all.
        /// </summary>
        public struct MediaSource
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = URI_LEN)]
            public string participantURI;
            public MediaControlType mediaType;
            public uint sourceId;
        };
        /// <summary>
        /// Four uints follow the embedded MediaSource, then a raw pointer whose width depends on
        /// the process. The block is 288 bytes in a 32-bit process and 296 in a 64-bit one.
        /// </summary>
        public struct InEventStartWatchVideoSource
        {
            public MediaSource source;
            public uint width;
            public uint height;
            public uint frameRate;
            public uint minFrameInterval;
            /// <summary>
            /// A pointer field needs unsafe code enabled for the project. The pointer is copied as
            /// a number, and nothing it points to is marshalled.
            /// </summary>
            public unsafe void* watchData;
        };
        #endregion // StartWatchVideoSource
        public struct InEventStopWatchVideoSource
        {
            public MediaSource source;
        }
        /// <summary>
        /// Four uints and then data, a single byte, for 17 bytes of fields padded to 20.
        /// </summary>
        public struct InEventVideoFrame
        {
            public uint width;
            public uint height;
            public uint format;
            public uint size;
            public byte data;
        }
        #endregion // InEvent Entities
        #endregion // InEvents
        #region OutEvents
        /// <summary>
        /// Event codes delivered to OutEventCallback as its first argument, explicit and bounded by
        /// MIN = 99 and MAX = 99999 like InEvent. Numbers that appear in both enums, such as 1400
        /// or 2000, carry different names in each, so a code must be read against the right enum.
        /// </summary>
        public enum OutEvent
        {
            MIN = 99,
            USER_MESSAGE = 100,
            LOGIC_STARTED = 200,
            SIGN_IN = 300,
            SIGN_OUT = 301,
            SUBSCRIBING = 400,
            APP_EXIT = 500,
            DEVICE_SELECT = 600,
            DEVICES_CHANGED = 601,
            DEVICE_SELECTION_CHANGED = 602,
            SELECTED_DEVICE_ON_OS_CHANGED = 603,
            RINGING = 700,
            RING_PROGRESS = 701,
            END_RINGING = 702,
            CALLING = 800,
            CALL_PROGRESS = 801,
            END_CALLING = 802,
            JOINING = 900,
            JOIN_PROGRESS = 901,
            RETRYING = 1000,
            RETRY_PROGRESS = 1001,
            END_PROCESSING = 1100,
            PLAY_SOUND_DONE = 1105,
            CONFERENCE_ACTIVE = 1200,
            CONFERENCE_ENDED = 1201,
            PARTICIPANTS_CHANGED = 1202,
            CONFERENCE_CLEARED = 1203,
            CONFERENCE_ACTIVE_AFTER_RETRY = 1204,
            REMOTE_SOURCE_ADDED = 1210,
            REMOTE_SOURCE_REMOVED = 1211,
            INCOMING_CALL = 1300,
            END_INCOMING_CALL = 1301,
            PREVIEW = 1400,
            MUTED_AUDIO_IN = 1500,
            MUTED_AUDIO_OUT = 1501,
            MUTED_VIDEO = 1502,
            MUTED_SERVER_AUDIO_IN = 1503,
            MUTED_SERVER_VIDEO = 1504,
            ADD_SHARE = 1600,
            REMOVE_SHARE = 1601,
            SHARE_CLOSED = 1602,
            RESIZE = 1700,
            PARTICIPANTS_LIMIT = 1800,
            ECHO_DETECTED = 1900,
            KEYDOWN = 2000,
            KEYUP = 2001,
            MOUSE_DOWN = 2002,
            MOUSE_UP = 2003,
            MOUSE_MOVE = 2004,
            MOUSE_SCROLL = 2005,
            TOUCH = 2006,
            FLOATING_WINDOW = 2007,
            FECC_LIST_UPDATED = 2100,
            CONTROL_CAMERA = 2101,
            SET_PARTICIPANT_VIDEO_MODE_DONE = 2102,
            CONFERENCE_INFO_UPDATE = 2103,
            FECC_STATUS_UPDATE = 2104,
            PARTICIPANT_BUTTON_CLICK = 2105,
            MEDIA_CONTROL = 2200,
            LOGIN = 2300,
            LICENSE = 2301,
            LINKED = 2302,
            SIGNED_IN = 2303,
            SIGNED_OUT = 2304,
            ROOM_LINK = 2305,
            CLIENT_VERSION_ON_SERVER = 2306,
            SIGN_IN_COMPLETE = 2307,
            ENABLED_STATUS_BAR = 2400,
            ENABLED_BUTTON_BAR = 2401,
            SELECTED_PARTICIPANTS_CHANGED = 2450,
            CALL_STATE = 2500,
            GROUP_CHAT = 2600,
            PRIVATE_CHAT = 2601,
            ALARMS_RAISED = 2700,
            ALARMS_CLEARED = 2701,
            PORTAL_PREFIX = 2710,
            PORTAL_FEATURES = 2715,
            CPU_USAGE_ACTIONS = 2720,
            LECTURE_MODE_STAGE = 2800,
            LECTURE_MODE_PRESENTER_CHANGED = 2802,
            LECTURE_HAND_CLEARED = 2803,
            AUDIO_FRAME_RECEIVED = 2810,
            VIDEO_FRAME_RECEIVED = 2811,
            SELF_VIEW_VIDEO_FRAME_RECEIVED = 2812,
            CONTROL_CONFERENCE_ROOM_SETTINGS = 2820,
            PRECALL_TEST_DEVICE = 2830,
            SHARED_WINDOW_CLOSED = 2850,
            SHARED_SCREEN_DISCONNECTED = 2851,
            CONFERENCE_CONTROL_ALL_PARTICIPANTS = 2855,
            CONFERENCE_CONTROL_PARTICIPANT = 2856,
            NETWORK_INTERFACE_CHANGED = 2860,
            PORTAL_SERVICE = 3000,
            LOG = 3100,
            GROUP_COMMAND = 4000,
            PRIVATE_COMMAND = 4001,
            COMMAND_SEND_ERROR = 4010,
            MAX = 99999
        }

        /// <summary>
        /// This optional callback option allows users of Core Layer to keep
        /// Client-specific data associated with the callback set -- for example,
        /// a reference to the calling class could be used to retrieve private state
        /// in the handler.
        /// void FooBarEvtHandler (OutEvent outEvent, IntPtr param, UInt32 paramSize, IntPtr data);
        /// </summary>
        public delegate void OutEventCallback(OutEvent outEvent, IntPtr param, UInt32 paramSize, IntPtr data);

        #region OutEvent Entities
        /// <summary>
        /// Layout: activeEid takes 4 bytes, then three one-byte flags and a pad byte, the 4-byte
        /// signinType, one more flag and three trailing pad bytes, 16 in all.
        /// </summary>
        public struct OutEventSignIn
        {
            public uint activeEid;
            public VidyoBool guestLogin;
            public VidyoBool showDialpad;
            public VidyoBool showStartmeeting;
            public SignIn signinType;
            public VidyoBool signinSecured;
        }
        /// <summary>
        /// CharSet.Unicode makes messageString a UTF-16 array of 257 chars (514 bytes), so the
        /// block is 4 + 4 + 514 = 522 bytes, padded to 524. Copying it from a callback param with
        /// IntPtrToObj yields a string that ends before the first NUL.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct OutEventUserMessage
        {
            public UserMessageType messageType;
            public uint messageCode;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 257)]
            public string messageString;
        }
        /// <summary>
        /// Also UTF-16: 4 bytes of numProgressSteps, then 382 chars taking 764 bytes, 768 in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct OutEventStartProgress
        {
            public uint numProgressSteps;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = DISPLAY_CONFERENCE_SIZE)]
            public string caption;
        }
        public struct OutEventParticipantsChanged
        {
            public uint participantCount;
        }
        /// <summary>
        /// No CharSet here, so these strings are read as ANSI bytes, unlike OutEventUserMessage.
        /// The block is a 4-byte source type followed by 257, 128 and 128 text bytes.
        /// </summary>
        public struct OutEventRemoteSourceChanged
        {
            public VidyoClientSourceType sourceType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = URI_LEN)]
            public string participantURI;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string displayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string sourceName;
        }
        /// <summary>
        /// error and vmConnectionPath fill offsets 0 to 7. The flag at offset 8 is followed by
        /// three pad bytes, so result sits at 12 and fault at 16, 20 bytes in all.
        /// </summary>
        public struct OutEventLicense
        {
            public uint error;
            public uint vmConnectionPath;
            public VidyoBool OutOfLicenses;
            public uint result;
            public uint fault;
        }
        public struct OutEventKeyboard
        {
            public uint key;
            public uint count;
        }
        /// <summary>
        /// Two uints and two ints, four one-byte flags, then three ints: 16 + 4 + 12 = 32 bytes
        /// with no padding.
        /// </summary>
        public struct OutEventMouse
        {
            public uint button;
            public uint count;
            public int xPos;
            public int yPos;
            public VidyoBool shift;
            public VidyoBool ctrl;
            public VidyoBool alt;
            public VidyoBool command;
            public int scrollDeltaX;
            public int scrollDeltaY;
            public int scrollDeltaZ;
        }
        public struct OutEventFeccListUpdated
        {
            public uint numberParticipants;
        }
        /// <summary>
        /// Same field widths as InEventControlCamera, without the trailing preset byte.
        /// </summary>
        public struct OutEventControlCamera
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_URI_LEN)]
            public string srcParticipantID;
            public CameraControlCommand cameraCommand;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string commandId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_VISCA_COMMAND)]
            public string commandData;
        }
        /// <summary>
        /// Holds a raw watchData pointer and an inline InEventVideoFrame, so like
        /// InEventStartWatchVideoSource its size depends on pointer width.
        /// </summary>
        public struct OutEventVideoFrameReceived
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = URI_LEN)]
            public string participantURI;
            public MediaControlType mediaType;
            public uint sourceId;
            public uint viewPriority;
            public unsafe void* watchData;
            public InEventVideoFrame frame;
        }
        #endregion // OutEvent Entities
        #endregion // OutEvents
        #region Requests
        /// <summary>
        /// Request codes for SendRequest, all between MIN = 100100 and MAX = 199999 and so above
        /// REQUEST_BASE. Members are explicit and grouped by hundreds, so a new member needs its
        /// own unused value.
        /// </summary>
        public enum Request
        {
            /// <summary>
            /// MIN and GET_CONFIGURATION share 100100, so ToString on that value may give either
            /// name; compare enum values rather than their names.
            /// </summary>
            MIN = 100100,
            GET_CONFIGURATION = 100100,
            SET_CONFIGURATION = 100101,
            GET_EID = 100200,
            GET_LID = 100201,
            GET_PID = 100202,
            ACTIVATE_EID = 100203,
            GET_CONNECTIVITY_INFO = 100204,
            GET_VOLUME_AUDIO_IN = 100300,
            SET_VOLUME_AUDIO_IN = 100301,
            GET_VOLUME_AUDIO_OUT = 100302,
            SET_VOLUME_AUDIO_OUT = 100303,
            GET_SEND_MAX_KBPS = 100400,
            SET_SEND_MAX_KBPS = 100401,
            GET_RECV_MAX_KBPS = 100402,
            SET_RECV_MAX_KBPS = 100403,
            GET_WINDOW_SHARES = 100500,
            SET_WINDOW_SHARES = 100501,
            ENABLE_APP_SHARE = 100502,
            SET_LABEL = 100600,
            SET_PARTICIPANT_BORDER = 100605,
            GET_PORTAL_HISTORY = 100700,
            SET_PORTAL_HISTORY = 100701,
            SNAP_RESIZE = 100800,
            SETUP_CAMERA = 100801,
            GET_PREVIEW_MODE = 100900,
            GET_MUTED_AUDIO_IN = 101000,
            GET_MUTED_AUDIO_OUT = 101001,
            GET_MUTED_VIDEO = 101002,
            GET_MUTED_SERVER_AUDIO_IN = 101003,
            GET_MUTED_SERVER_VIDEO = 101004,
            GET_LANGUAGE = 101100,
            GET_SECURE_CONNECTION = 101200,
            GET_ECHO_RECOMMENDATION = 101300,
            CHECK_RECOMMENDED = 101301,
            GET_WEB_PROXY_SETTING_VALID = 101400,
            IS_WEBPROXY_SKIPPED = 101401,
            SET_WEBPROXY_USERNAME_PASSWORD = 101402,
            GET_CURRENT_USER = 101500,
            GET_CURRENT_SESSION_DISPLAY_INFO = 101501,
            GET_PARTICIPANTS_LIMIT = 101502,
            GET_PARTICIPANTS = 101503,
            GET_INVITING_USER = 101504,
            GET_CURRENT_SESSION_VIDYO_ROUTER = 101505,
            GET_FECC_LIST = 101506,
            GET_CONFERENCE_INFO = 101507,
            GET_CALL_STATE = 101508,
            GET_SELECTED_PARTICIPANTS = 101509,
            STATISTICS_ENABLE = 101600,
            STATISTICS_DISABLE = 101601,
            GET_BANDWIDTH_INFO = 101602,
            GET_VIDEO_ENCODE_RESOLUTION = 101603,
            GET_VIDEO_FRAME_RATE_INFO = 101604,
            GET_MEDIA_INFO = 101605,
            GET_RATE_SHAPER_INFO = 101606,
            GET_CURRENT_CPU_UTIL = 101607,
            GET_PARTICIPANT_INFO = 101608,
            GET_NUM_PARTICIPANTS = 101609,
            GET_PARTICIPANT_NAME_AT = 101610,
            GET_PARTICIPANT_STATISTICS_AT = 101611,
            GET_PARTICIPANT_NAME_LIST = 101612,
            GET_PARTICIPANT_STATISTICS_LIST = 101613,
            GET_PARTICIPANT_DETAILS_AT = 101614,
            GET_AUDIO_ACTIVE_USERS = 101615,
            GET_AUDIO_ENERGY_INFO = 101616,
            GET_DISPLAY_STRING = 101700,
            GET_ENDPOINT_STATUS = 101800,
            SET_LAYOUT_RECT = 101900,
            SET_GUI_WINDOW = 101901,
            SET_LOG_LEVELS_AND_CATEGORIES = 102000,
            GET_DOCK_COUNTS = 102100,
            GET_WINDOWS_AND_DESKTOPS = 102200,
            GET_SHARABLE_WINDOW_WHITE_LIST = 102210,
            SET_SHARABLE_WINDOW_WHITE_LIST = 102211,
            SET_BACKGROUND = 102300,
            SET_RENDERING_MODE = 102400,
            DO_RENDER = 102401,
            GET_ALARMS = 102500,
            GET_LICENSED_STATUS = 102505,
            GET_PORTAL_FEATURES = 102510,
            GET_LAYOUT = 102515,
            GET_WATCH_VIDEO_FRAME_FORMAT = 102520,
            SET_WATCH_VIDEO_FRAME_FORMAT = 102521,
            GET_COMMUNICATION_STATUS = 102525,
            SHOW_STATISTICS = 102526,
            MAX = 199999
        };

        #region RequestConfiguration Entity
        /// <summary>
        /// A large struct of fixed byte buffers and uints, copied whole through
        /// SendRequest&lt;T&gt;. Fixed buffers marshal as raw bytes whatever the CharSet, so any
        /// text in them is left to the caller to decode, for instance with
        /// UnicodeStringFromUTF8Array after copying a buffer into a byte[]. Field order and buffer
        /// lengths fix every offset, so any change here moves all later fields.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public unsafe struct RequestConfiguration
        {
            // Microphone
            public fixed byte microphones[3840];
            public fixed byte microphonePhyDeviceName[3840];
            public fixed byte microphoneVoiceProcessingSupport[30];
            /// <summary>
            /// This count follows the three microphone buffers, which end at 3840 + 3840 + 30 =
            /// 7710 bytes, so alignment puts it at offset 7712.
            /// </summary>
            public uint numberMicrophones;
            public uint currentMicrophone;

            // Speakers
            public fixed byte speakers[3840];
            public fixed byte speakerPhyDeviceName[3840];
            public uint numberSpeakers;
            public uint currentSpeaker;

            // Cameras
            public fixed byte cameras[3840];
            public uint numberCameras;
            public uint currentCamera;

            // FECC Fields
            public uint enableFeccEndpoint;
            public uint enableFeccController;

            // VidyoProxies
            public fixed byte vidyoProxies[1096];
            public uint numberVidyoProxies;
            public uint currentVidyoProxy;

            // UserInformation
            public fixed byte userID[64];
            public fixed byte password[64];
            public fixed byte serverAddress[257];
            public fixed byte serverPort[6];
            public fixed byte vidyoProxyAddress[257];
            public fixed byte vidyoProxyPort[6];

            // Web Proxy
            public fixed byte webProxyAddress[257];
            public fixed byte webProxyPort[6];
            public fixed byte webProxyUsername[64];
            public fixed byte webProxyPassword[64];
            public fixed byte webProxyIeAddress[257];
            public fixed byte webProxyIePort[6];

            // Portal
            public fixed byte portalAddress[64];

            // Ringtone Device Name
            public fixed byte ringtoneDeviceName[64];

            // Portal Account Creation
            public fixed byte verifyCertPortalAcct[385];

            //
            // Web Proxy Autoconfig Scripts
            //
            public fixed byte webProxyScriptUrl[257];
            public fixed byte webProxyIeScriptUrl[257];

            // Network
            public uint mediaLowPort;
            public uint mediaHighPort;
            public uint proxySettings;

            // Preferences
            public VideoPreferences videoPreferences;
            /// <summary>
            /// These switches are 4-byte uints, not one-byte VidyoBools as in FeatureControl, so
            /// each takes four bytes of the layout.
            /// </summary>
            public uint enableLogging;
            public uint enableAutoAnswer;
            public uint enableForceProxy;
            public uint enableLogWindow;
            public uint enableEntryTone;
            public uint enableEchoDetection;
            public uint enableEchoCancellation;
            public uint enableFullScreenVideo;
            public uint showToolbarInFullScreenVideo;
            public uint enableAudioAGC;
            public uint enableAutoStart;
            public uint enableAutoLogIn;

            public uint enableShowConfParticipantName;
            public uint enableMuteMicrophoneOnJoin;
            public uint enableHideCameraOnJoin;

            public uint enableMuteSpeakerOnJoin;

            public uint enableEulaAgreed;

            public uint enableRendering;

            public uint enableBackgrounding;

            public uint enablePersonalRoomForSchedulingMeeting;

            public uint enableFullDisplaySharing;

            public uint selfViewLoopbackPolicy;

            public uint enableLowBackgroundTimeout;

            public uint allowLetterBoxVideoScaling;
        }
        #endregion // RequestConfiguration Entity

        #region RequestVolume Entity
        /// <summary>
        /// One uint. SendRequest&lt;T&gt; copies it in and back, so a value the native side writes
        /// appears in the caller's variable afterwards.
        /// </summary>
        public struct RequestVolume
        {
            public uint volume;
        }
        #endregion // RequestVolume Entity

        #region RequestParticipants Entity
        /// <summary>
        /// Offsets: name runs from 0 to 1535 and URI from 1536 to 7703, numberParticipants sits at
        /// 7704, and the two flags at 7708 and 7709, padded to 7712.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public unsafe struct RequestParticipants
        {
            public fixed byte name[1536];
            public fixed byte URI[6168];
            public uint numberParticipants;
            public VidyoBool haveDockedContentsShare;
            public VidyoBool haveFloatingContentsShare;
        }
        #endregion // RequestParticipants Entity
        #region RequestParticipantStatisticsAt Entity
        /// <summary>
        /// index sits at 0 and result at 4, then three pad bytes, so the embedded
        /// ParticipantStatistics starts at 8 and the whole block is 440 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct RequestParticipantStatisticsAt
        {
            public uint index;
            public VidyoBool result;
            public ParticipantStatistics statistics;
        }

        #region ParticipantStatistics Entity
        /// <summary>
        /// uri and name take 257 + 128 = 385 bytes, padded to 388 before the 16-byte VidyoRect, and
        /// seven uints then bring the total to 432.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public unsafe struct ParticipantStatistics
        {
            public fixed byte uri[257];
            public fixed byte name[128];
            public VidyoRect videoResolution;
            public uint videoKBitsPerSecRecv;
            public uint audioKBitsPerSecRecv;
            public uint firs;
            public uint nacks;
            public uint videoFrameRate;
            public uint videoDecodedFrameRate;
            public uint videoDisplayedFrameRate;
        }
        #endregion // ParticipantStatistics Entity
        #endregion // RequestParticipantStatisticsAt Entity

        #region RequestFeccList Entity
        /// <summary>
        /// The buffers of 6168, 3072 and 24 bytes total 9264, so the two uints land at 9264 and
        /// 9268 and the block is 9272 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public unsafe struct RequestFeccList
        {
            public fixed byte uri[6168];
            public fixed byte name[3072];
            public fixed byte privacyMode[24];
            public uint numberParticipants;
            public uint feccParticipantIndex;
        }
        #endregion // RequestFeccList Entity
        #endregion // Requests
        #endregion // struct and enum constructs
    }
}
