using System.Windows;
using System.Windows.Controls;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.DragScrolling;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    /// <summary>
    ///     A border that always returns a measure of infinity
    /// </summary>
    public class GreedyBorder : Border
    {
        protected override Size MeasureOverride(Size constraint)
        {
            // Still measures the child so it has a DesiredSize for arrange; the size it asks for
            // is ignored.
            base.MeasureOverride(constraint);

            //we want to return infinity, but there is a problem in a virtualitingstackpanel/listview where this causes a stack overflow
            //so just return a really large value instead
            return MonitorUtilities.CapInfiniteSize(constraint);
        }
    }
}
