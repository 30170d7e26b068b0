using DorroRio.Context;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    /// <summary>
    /// Provider for context in the Monitor Shell
    /// </summary>
    public class MonitorEpicContextProvider : IEpicContextProvider
    {
        /// <summary>
        /// The store context object
        /// </summary>
        private MonitorEpicContext _context;

        /// <summary>
        /// Constructor
        /// </summary>
        public MonitorEpicContextProvider()
        {
            // A single context is built once and shared by every GetContext call, so its cached
            // connection and user are shared as well.
            _context = new MonitorEpicContext();
        }

        /// <summary>
        /// Gets an <see cref="IEpicContext" /> from the current state of the .NET application.
        /// </summary>
        public IEpicContext GetContext()
        {
            return _context;
        }
    }
}
