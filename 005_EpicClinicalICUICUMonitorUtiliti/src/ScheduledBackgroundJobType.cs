/*
 * Kinds of scheduled background jobs. No member has an explicit value, so Unspecified is 0
 * (AddJob's default type) and the rest count up to Unlimited at 10.
 */
namespace Epic.Clinical.ICU.ICUMonitor.Utilities {
    #region Enums
    public enum ScheduledBackgroundJobType {
        Unspecified,
        TokenKeepAlive,
        SignalREventSessionTokenKeepAlive,
        SessionKeepAlive,
        Execution,
        FixedIntervalStartToStart,
        InputWhenAvailable,
        LocalMachine,
        Locked,
        RepeatInterval,
        Unlimited
    }
    #endregion
}
