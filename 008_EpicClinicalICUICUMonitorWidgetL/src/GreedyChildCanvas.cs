using Epic.Clinical.ICU.ICUMonitor.Utilities;
using System.Windows;
using System.Windows.Controls;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    /// <summary>
    /// The canvas subclass whose children's sizes are bounded only by their parent's (or window's) size,
    /// with the exception of infinite flow length. In that case, their sizes are capped by MonitorUtilities.CapInfiniteSize.
    /// This class should be used for any canvas for which we need its children widgets to auto-resize to
    /// the window.
    /// </summary>
    public class GreedyChildCanvas : Canvas
    {
        /// <summary>
        /// <inheritdoc />
        /// </summary>
        protected override Size MeasureOverride(Size constraint)
        {
            // Children are measured against the capped size, so an infinite width or height from a
            // scroll viewer or stack panel never reaches them.
            constraint = MonitorUtilities.CapInfiniteSize(constraint);
            foreach (UIElement child in Children)
            {
                if (child != null)
                {
                    child.Measure(constraint);
                }
            }

            // Returning the whole constraint makes the canvas fill all of the space it is offered,
            // instead of the zero size a plain Canvas reports.
            return constraint;
        }
    }
}
