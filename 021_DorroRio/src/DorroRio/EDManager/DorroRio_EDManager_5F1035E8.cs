namespace DorroRio.EDManager {
  /// <summary>
  /// Both flags are outputs the handler must assign before returning, so every subscriber decides
  /// restart blocking and relaunch ownership explicitly.
  /// </summary>
  public delegate void AboutToShutdownAndRestartDelegate(object sender, out bool blockRestart, out bool externalHandlesRelaunch);

  public delegate void AsyncLockedDelegate(object sender, LockdownType lockdownType);

  /// <summary>
  /// Values are not contiguous; 2 and 3 are unassigned, so casting an arbitrary int may yield an
  /// unnamed member.
  /// </summary>
  public enum AuthenticationMethod
  {
    LoginControl = 0,
    EDManager = 1,
    Automatic = 4,
  }

  public delegate void BeforeConnectionLostPromptDelegate(object sender, out bool suppressRelaunchChoices);

  public delegate void ConnectionLostDelegate(object sender);

  /// <summary>
  /// The COM event interface passes lockdown types as plain int, so these values must match the
  /// integers the session manager sends.
  /// </summary>
  public enum LockdownType
  {
    Null = 0,
    Login = 1,
    Secure = 2,
  }

  public delegate void LockedDelegate(object sender, LockdownType lockdownType);

  /// <summary>
  /// Setting cancelLock to true vetoes the lock; cancelMessage carries the reason shown alongside
  /// the refusal.
  /// </summary>
  public delegate void LockingDelegate(object sender, LockdownType lockdownType, out bool cancelLock, out string cancelMessage);

  public delegate void LoggedInDelegate(object sender, string userID);

  public delegate void LoggedOutDelegate(object sender);

  /// <summary>
  /// Receives both the incoming and the current user ID, letting a handler refuse a switch between
  /// different users.
  /// </summary>
  public delegate void LoggingInDelegate(object sender, string userID, string currentUserID, out bool cancelLogin, out string cancelMessage);

  public delegate void LoggingOutDelegate(object sender, out bool cancelLogout, out string cancelMessage);

  public delegate void LoginScreenDisplayedDelegate(object sender, LoginScreenType loginScreenType, string screenInformation);

  public enum LoginScreenType
  {
    None = 0,
    BaseLogin = 1,
    UserJob = 2,
    LoginContext = 3,
    MessageOfTheDay = 4,
  }

  public delegate void MenuMessageReceivedDelegate(object sender, int messageID, out bool cancelHandling, out string cancelMessage);

  /// <summary>
  /// Button sets (0 to 4) and icons (16, 48) sit in separate bit ranges, so one of each can be
  /// combined by addition, e.g. YesNo plus Exclamation gives 52.
  /// </summary>
  public enum MessageBoxStyle
  {
    OKOnly = 0,
    OKCancel = 1,
    YesNoCancel = 3,
    YesNo = 4,
    Critical = 16,
    Exclamation = 48,
  }

  public delegate void RunSucceeededDelegate(object sender);

  public delegate void SecondaryLoginScreenCancelledDelegate(object sender, LoginScreenType loginScreenType);

  /// <summary>
  /// Numeric order differs from declaration order: Secure is 1 and Logout is 2, so convert by
  /// value, never by position.
  /// </summary>
  public enum TimeoutAction
  {
    Unknown = 0,
    Logout = 2,
    Secure = 1,
    Shutdown = 3,
  }

  public delegate void TimingOutDelegate(object sender, TimeoutAction timeoutAction, out bool cancelTimeout);

  public delegate void UnexpectedLoginFailureDelegate(object sender);

  public delegate void UnloadedDelegate(object sender);

  /// <summary>
  /// Unlike the other veto callbacks, the cancel flag comes before the mode argument, mirroring the
  /// COM event signature.
  /// </summary>
  public delegate void UnloadingDelegate(object sender, out bool cancelUnload, int unloadMode);

  public delegate void UnlockedDelegate(object sender);

  public delegate void VisibilityChangedDelegate(object sender, bool newVisibility);

  public delegate void WorkstationChangedDelegate(object sender, string oldWorkstationID, string newWorkstationID);
}
