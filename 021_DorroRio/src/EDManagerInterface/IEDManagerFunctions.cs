using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EDManagerInterface {
  /// <summary>
  /// The EDManager wrapper's API (EDManagerWrapper{version}.EDManager): the members DorroRio.EDManager calls. The
  /// IID is this assembly's own, not the type library's.
  /// </summary>
  [ComImport, Guid("3E0A1F52-8C47-4D2B-A6E1-7B95C2D40F18")]
  public interface IEDManagerFunctions {
    bool Initialize([In, MarshalAs(UnmanagedType.Interface)] IEDManagerEvents Events);
    void Terminate();

    int LoginScreenActive { get; }
    bool LoginDevicePresent { get; }
    bool SetLoginContextScreenValue([In, MarshalAs(UnmanagedType.BStr)] string Mnemonic, [In, MarshalAs(UnmanagedType.BStr)] string Value, ref int ErrorCode, [MarshalAs(UnmanagedType.BStr)] ref string ErrorMessage);
    bool SetUserJobScreenValue([In, MarshalAs(UnmanagedType.BStr)] string JobValue, ref int ErrorCode, [MarshalAs(UnmanagedType.BStr)] ref string ErrorMessage);
    bool CancelToBaseLoginScreen(ref int ErrorCode, [MarshalAs(UnmanagedType.BStr)] ref string ErrorMessage);
    bool AcceptCurrentSecondaryLoginScreen(ref int ErrorCode, [MarshalAs(UnmanagedType.BStr)] ref string ErrorMessage);

    int State { get; }
    /// <summary>Whether the desktop (of the named application object; "" for the default one) is loaded.</summary>
    [IndexerName("Loaded")]
    bool this[[In, MarshalAs(UnmanagedType.BStr)] string AppObjectName] { get; }
    bool LaunchedInteractively { get; }
    string Version { [return: MarshalAs(UnmanagedType.BStr)] get; }
    bool Visible { get; }
    int LockdownType { get; }
    string ActivePatientID { [return: MarshalAs(UnmanagedType.BStr)] get; }
    bool Locked { get; }

    bool LaunchActivity([MarshalAs(UnmanagedType.BStr)] string Descriptor, [MarshalAs(UnmanagedType.BStr)] string PatientIDOrName, int PatientSearchOptions, [MarshalAs(UnmanagedType.BStr)] string AdditionalData, int LaunchOptions, [MarshalAs(UnmanagedType.BStr)] string RunParameters, [MarshalAs(UnmanagedType.BStr)] string ActivityCaption, ref int LaunchResult);
    bool LoadDesktop([MarshalAs(UnmanagedType.BStr)] string CommandLine, ref int Result, [MarshalAs(UnmanagedType.BStr)] ref string ResultDescription, bool ShowDesktop, bool SuppressLogin, bool SuppressConnectionStatusUI, bool SuppressSplashScreen, bool SuppressErrorDialogs, [MarshalAs(UnmanagedType.BStr)] string AppObjectNameOverride);
    bool Login([MarshalAs(UnmanagedType.BStr)] string UserID, [MarshalAs(UnmanagedType.BStr)] string Password, [MarshalAs(UnmanagedType.BStr)] string LoginValues, bool AlwaysShowUI, bool NeverShowUI, ref int LoginResult, [MarshalAs(UnmanagedType.BStr)] ref string LoginResultDescription, int AuthenticationMethod);
    bool LoginDelayContextSelection([MarshalAs(UnmanagedType.BStr)] string UserID, [MarshalAs(UnmanagedType.BStr)] string Password, [MarshalAs(UnmanagedType.BStr)] string LoginValues, bool AlwaysShowUI, bool NeverShowUI, ref int LoginResult, [MarshalAs(UnmanagedType.BStr)] ref string LoginResultDescription, int AuthenticationMethod);
    bool UnloadDesktop(bool Forced, bool NoUI);
    int DesktopMsgBox([MarshalAs(UnmanagedType.BStr)] string Prompt, int Buttons, [MarshalAs(UnmanagedType.BStr)] string Title);
    bool SilentLogout(ref bool AlreadyLocked);
    bool SilentSecure(ref bool AlreadyLocked);
    bool SilentShutdown();
    bool SilentActionBasedOnTimeoutSettings();
    [return: MarshalAs(UnmanagedType.BStr)] string UserID();
    [return: MarshalAs(UnmanagedType.BStr)] string UserName();
    [return: MarshalAs(UnmanagedType.BStr)] string UserSystemLogin();
    [return: MarshalAs(UnmanagedType.BStr)] string ObtainFunctionList();
    [return: MarshalAs(UnmanagedType.BStr)] string ExecuteFunction([MarshalAs(UnmanagedType.BStr)] string FunctionName, [MarshalAs(UnmanagedType.BStr)] string Parameter1, [MarshalAs(UnmanagedType.BStr)] string Parameter2, [MarshalAs(UnmanagedType.BStr)] string Parameter3);
    [return: MarshalAs(UnmanagedType.BStr)] string GetEnvironmentID();
    bool AuthenticateApplication([MarshalAs(UnmanagedType.BStr)] string ApplicationName, [MarshalAs(UnmanagedType.BStr)] string ApplicationKey);
  }
}
