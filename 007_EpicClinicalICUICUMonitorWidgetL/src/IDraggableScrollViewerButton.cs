/*
 * Lets the click behavior subscribe to either drag-aware button type through one event.
 */
using System.Windows;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.DragScrolling
{
    public interface IDraggableScrollViewerButton
    {
        event RoutedEventHandler DraggableScrollViewerClick;
    }
}
