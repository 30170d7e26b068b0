/*
 * A scheduled background job that can be started and later disposed with a runFinalTime choice.
 */
namespace Epic.Clinical.ICU.ICUMonitor.Utilities {
    #region Interfaces
    public interface IScheduledBackgroundJob {
        void Dispose(bool runFinalTime);
        void Start();
    }
    #endregion
}
