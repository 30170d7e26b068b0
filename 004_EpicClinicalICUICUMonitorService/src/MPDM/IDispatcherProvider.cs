using System.Windows.Threading;

namespace Epic.Clinical.ICU.ICUMonitor.Services.MPDM
{
    /// <summary>
    /// This interface exposes a contract for access to a WPF Dispatcher
    /// </summary>
    public interface IDispatcherProvider
    {
        /// <summary>
        /// Gets the dispatcher.
        /// </summary>
        /// <returns>Returns dispatcher</returns>
        Dispatcher GetDispatcher();

        /// <summary>
        /// Check access
        /// </summary>
        /// <returns></returns>
        bool CheckAccess();
    }
}
