/*
 * Option subclass adding a Color dependency property that holds a SolidColorBrush, so a colour
 * choice can carry its brush alongside the inherited image.
 */
using System.Windows;
using System.Windows.Media;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    public class ColorOption : Option
    {
        public static readonly DependencyProperty ColorProperty = 
            DependencyProperty.Register("Color",typeof(SolidColorBrush),typeof(ColorOption));


        public SolidColorBrush Color
        {
            get { return (SolidColorBrush)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }
    }
}
