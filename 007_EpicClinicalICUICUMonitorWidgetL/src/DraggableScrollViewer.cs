using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.DragScrolling
{
    /// <summary>
    /// Ways a scroll bar can be presented.
    /// </summary>
    public enum ScrollBarType
    {
        ScrollBar,
        Slider,
        SliderMini,
        Hidden
    }

    enum Direction { Up, Down, Left, Right };
}
