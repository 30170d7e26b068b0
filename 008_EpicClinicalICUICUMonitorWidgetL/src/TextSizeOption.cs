/*
 * Option subclass with a double TextSize dependency property; it is registered without metadata,
 * so its default value is 0.
 */
using System.Windows;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    public class TextSizeOption : Option
    {
        public static readonly  DependencyProperty TextSizeProperty = 
            DependencyProperty.Register("TextSize", typeof(double), typeof(TextSizeOption));


        public double TextSize
        {
            get { return (double)GetValue(TextSizeProperty); }
            set { SetValue(TextSizeProperty, value); }
        }
    }
}
