/*
 * Named integer codes for EDManager authentication, lockdown, login screens, message boxes and
 * timeouts, each value assigned explicitly.
 */
namespace DorroRio.EDManager {

  public enum AuthenticationMethod
  {
    LoginControl = 0,
    EDManager = 1,
    Automatic = 4,
  }

  public enum LockdownType
  {
    Null = 0,
    Login = 1,
    Secure = 2,
  }

  public enum LoginScreenType
  {
    None = 0,
    BaseLogin = 1,
    UserJob = 2,
    LoginContext = 3,
    MessageOfTheDay = 4,
  }

  public enum MessageBoxStyle
  {
    OKOnly = 0,
    OKCancel = 1,
    YesNoCancel = 3,
    YesNo = 4,
    Critical = 16,
    Exclamation = 48,
  }

  /// <summary>
  /// Secure is 1 and Logout is 2 despite the listing order, since the explicit values decide each
  /// code.
  /// </summary>
  public enum TimeoutAction
  {
    Unknown = 0,
    Logout = 2,
    Secure = 1,
    Shutdown = 3,
  }

}
