namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    /// <summary>
    /// The state of the application, or of the user in the client it is integrated with.
    /// </summary>
    public enum ApplicationState
    {
        Unknown,
        FirstLaunch,
        LoggedOut,
        LoggedIn,
        UserLoggedIn,
        LockedLoggedIn,
        Secured,
        WorkstationSecured,
        Active,
        Inactive,
        Backgrounded,
        ClientRuntime
    }
}
