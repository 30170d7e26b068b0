/*
 * A job run takes an input context object and returns an object; the completion callback receives
 * ThreadResults<object>.
 */
namespace Epic.Clinical.ICU.ICUMonitor.Utilities {
    #region Delegates
    public delegate object ScheduledBackgroundJobRun(object inputContext);
    public delegate void ScheduledBackgroundJobComplete(ThreadResults<object> results);
    #endregion
}
