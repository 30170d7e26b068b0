using System.Linq;

namespace Epic.Clinical.ICU.ICUMonitor.MonitorView
{
    /// <summary>
    /// Arguments that describe how a layout should be loaded.
    /// </summary>
    public class LoadLayoutArgs
    {
        /// <summary>
        /// A new instance applies view overrides unless the caller turns them off, so callers that
        /// only want the raw layout must set AllowViewOverrides to false.
        /// </summary>
        public LoadLayoutArgs()
        {
            // DefaultLayoutIndex is left at 0, so the first default layout is used when LayoutID
            // is null and no index is set.
            AllowViewOverrides = true;
        }

        /// <summary>
        /// When loading a popup window, the cache entry will have a key that starts with "Popup" and ends with this string.
        /// </summary>
        public string ScreenIdentifier { get; set; }

        /// <summary>
        /// The LayoutID from the patient's layout object. If this is non-null, we should load the layout from the server.
        /// </summary>
        public string LayoutID { get; set; }

        /// <summary>
        /// If LayoutID is null, the default layout of this index should be used.
        /// </summary>
        public int DefaultLayoutIndex { get; set; }

        /// <summary>
        /// If true, the view override for this screen will be applied when the layout is created. This is typically true unless you are trying to just load the layout itself.
        /// </summary>
        public bool AllowViewOverrides { get; set; }
    }
}
