/*
 * Option subclass with a double Thickness dependency property; it is registered without metadata,
 * so its default value is 0.
 */
using System.Windows;
namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{ 
    public class ThicknessOption: Option
    {
        public static readonly DependencyProperty ThicknessProperty = 
            DependencyProperty.Register("Thickness",typeof(double), typeof(ThicknessOption));


        public double Thickness
        {
            get { return (double)GetValue(ThicknessProperty); }
            set { SetValue(ThicknessProperty, value); }
        }
    }
}
