// Stand-in for the desktop client's EDManager wrapper (ProgID EDManagerWrapper{version}.EDManager), the COM
// component 021 drives. The client is a whole host program: this is a plain desktop session that lets 021's
// code run. It loads and unloads, logs a user in (through the login context screen when context selection is
// delayed), secures and logs out, and calls back on the sink it was handed with the events of each step.
// Functions run through ExecuteFunction are kept in Functions.
using System.Collections.Generic;
using EDManagerInterface;

namespace DesktopClient
{
    public class EDManagerWrapper : IEDManagerFunctions
    {
        private const int ScreenNone = 0, ScreenBaseLogin = 1, ScreenLoginContext = 3;
        private const int LockNull = 0, LockLogin = 1, LockSecure = 2;
        private const int MissingValueLoginContext = 2, InvalidValueMnemonic = 6, InvalidScreenNotLoginContext = 8;

        private IEDManagerEvents _events;
        private bool _loaded, _visible;
        private int _screen, _lockdown;
        private string _user = "", _pendingUser = "";
        private readonly Dictionary<string, string> _context = new Dictionary<string, string>();

        /// <summary>Function name and first parameter of each ExecuteFunction call, in order.</summary>
        public readonly List<string> Functions = new List<string>();
        public string[] KnownContextMnemonics = { "DEP", "LOC" };

        public bool Initialize(IEDManagerEvents Events) { _events = Events; return true; }
        public void Terminate() { _events = null; }

        public int LoginScreenActive => _screen;
        public bool LoginDevicePresent => false;
        public int State => _loaded ? (_user.Length > 0 ? 2 : 1) : 0;
        public bool this[string AppObjectName] => _loaded;
        public bool LaunchedInteractively => false;
        public string Version => "10.3";
        public bool Visible => _visible;
        public int LockdownType => _lockdown;
        public string ActivePatientID => "";
        public bool Locked => _lockdown != LockNull;

        public bool LoadDesktop(string CommandLine, ref int Result, ref string ResultDescription, bool ShowDesktop, bool SuppressLogin, bool SuppressConnectionStatusUI, bool SuppressSplashScreen, bool SuppressErrorDialogs, string AppObjectNameOverride)
        {
            _loaded = true;
            _lockdown = LockLogin;
            _screen = ScreenBaseLogin;
            SetVisible(ShowDesktop);
            _events?.EDManagerLoginScreenDisplayed(_screen, CommandLine);
            return true;
        }

        public bool Login(string UserID, string Password, string LoginValues, bool AlwaysShowUI, bool NeverShowUI, ref int LoginResult, ref string LoginResultDescription, int AuthenticationMethod)
        {
            if (!StartLogin(UserID, ref LoginResult, ref LoginResultDescription))
                return false;
            CompleteLogin();
            return true;
        }

        public bool LoginDelayContextSelection(string UserID, string Password, string LoginValues, bool AlwaysShowUI, bool NeverShowUI, ref int LoginResult, ref string LoginResultDescription, int AuthenticationMethod)
        {
            if (!StartLogin(UserID, ref LoginResult, ref LoginResultDescription))
                return false;
            _screen = ScreenLoginContext;
            _events?.EDManagerLoginScreenDisplayed(_screen, "");
            return true;
        }

        private bool StartLogin(string userID, ref int result, ref string description)
        {
            if (!_loaded || _lockdown != LockLogin)
            {
                result = 1;
                description = "The desktop is not at its login screen.";
                return false;
            }
            bool cancel = false;
            string message = "";
            _events?.EDManagerLoggingIn(userID, _user, ref cancel, ref message);
            if (cancel)
            {
                result = 2;
                description = message;
                return false;
            }
            _pendingUser = userID;
            return true;
        }

        private void CompleteLogin()
        {
            _user = _pendingUser;
            _screen = ScreenNone;
            _lockdown = LockNull;
            _events?.EDManagerUnlocked();
            _events?.EDManagerLoggedIn(_user);
        }

        public bool SetLoginContextScreenValue(string Mnemonic, string Value, ref int ErrorCode, ref string ErrorMessage)
        {
            if (_screen != ScreenLoginContext)
                return Fail(InvalidScreenNotLoginContext, "The login context screen is not showing.", ref ErrorCode, ref ErrorMessage);
            if (System.Array.IndexOf(KnownContextMnemonics, Mnemonic) < 0)
                return Fail(InvalidValueMnemonic, "No login context field " + Mnemonic + ".", ref ErrorCode, ref ErrorMessage);
            _context[Mnemonic] = Value;
            return true;
        }

        public bool SetUserJobScreenValue(string JobValue, ref int ErrorCode, ref string ErrorMessage) =>
            Fail(9, "The user job screen is not showing.", ref ErrorCode, ref ErrorMessage);

        public bool AcceptCurrentSecondaryLoginScreen(ref int ErrorCode, ref string ErrorMessage)
        {
            if (_screen != ScreenLoginContext)
                return Fail(InvalidScreenNotLoginContext, "The login context screen is not showing.", ref ErrorCode, ref ErrorMessage);
            if (_context.Count == 0)
                return Fail(MissingValueLoginContext, "No login context was entered.", ref ErrorCode, ref ErrorMessage);
            CompleteLogin();
            return true;
        }

        public bool CancelToBaseLoginScreen(ref int ErrorCode, ref string ErrorMessage)
        {
            if (_screen != ScreenLoginContext)
                return Fail(InvalidScreenNotLoginContext, "No secondary login screen is showing.", ref ErrorCode, ref ErrorMessage);
            _context.Clear();
            _screen = ScreenBaseLogin;
            _events?.EDManagerSecondaryLoginScreenCancelled(ScreenLoginContext);
            return true;
        }

        private static bool Fail(int code, string message, ref int errorCode, ref string errorMessage)
        {
            errorCode = code;
            errorMessage = message;
            return false;
        }

        public bool LaunchActivity(string Descriptor, string PatientIDOrName, int PatientSearchOptions, string AdditionalData, int LaunchOptions, string RunParameters, string ActivityCaption, ref int LaunchResult)
        {
            Functions.Add("LaunchActivity " + Descriptor + " " + AdditionalData);
            LaunchResult = _user.Length > 0 ? 0 : 1;
            return _user.Length > 0;
        }

        public bool UnloadDesktop(bool Forced, bool NoUI)
        {
            bool cancel = false;
            if (!Forced)
                _events?.EDManagerUnloading(ref cancel, 0);
            if (cancel)
                return false;
            _loaded = false;
            _user = "";
            _events?.EDManagerUnloaded();
            return true;
        }

        public int DesktopMsgBox(string Prompt, int Buttons, string Title) { Functions.Add("DesktopMsgBox " + Prompt); return 1; }

        public bool SilentLogout(ref bool AlreadyLocked) => Lock(LockLogin, ref AlreadyLocked);
        public bool SilentSecure(ref bool AlreadyLocked) => Lock(LockSecure, ref AlreadyLocked);
        public bool SilentActionBasedOnTimeoutSettings() { bool locked = false; return Lock(LockSecure, ref locked); }
        public bool SilentShutdown() => UnloadDesktop(true, true);

        private bool Lock(int lockdown, ref bool alreadyLocked)
        {
            alreadyLocked = _lockdown != LockNull;
            if (alreadyLocked)
                return true;
            bool cancel = false;
            string message = "";
            _events?.EDManagerLocking(lockdown, ref cancel, ref message);
            if (cancel)
                return false;
            if (lockdown == LockLogin)
            {
                _events?.EDManagerLoggingOut(ref cancel, ref message);
                if (cancel)
                    return false;
                _user = "";
                _screen = ScreenBaseLogin;
                _events?.EDManagerLoggedOut();
            }
            _lockdown = lockdown;
            _events?.EDManagerLocked(lockdown);
            return true;
        }

        private void SetVisible(bool visible)
        {
            if (_visible == visible)
                return;
            _visible = visible;
            _events?.EDManagerVisibilityChanged(visible);
        }

        public string UserID() => _user;
        public string UserName() => _user.Length > 0 ? "User " + _user : "";
        public string UserSystemLogin() => _user;
        public string ObtainFunctionList() => "LogFeatureUse";
        public string ExecuteFunction(string FunctionName, string Parameter1, string Parameter2, string Parameter3)
        {
            Functions.Add(FunctionName + " " + Parameter1);
            return "";
        }
        public string GetEnvironmentID() => "";
        public bool AuthenticateApplication(string ApplicationName, string ApplicationKey) => false;
    }
}
