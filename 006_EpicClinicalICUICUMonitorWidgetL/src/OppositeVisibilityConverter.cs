using System;
using System.Windows;
using System.Windows.Data;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    /// <summary>
    /// Takes a Visibility object and inverts the provided value.
    /// ex: Visible becomes Collapsed, Hidden or Collapsed becomes Visible.
    /// </summary>
    [ValueConversion(typeof(Visibility), typeof(Visibility))]
    public class OppositeVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            // A missing or non-Visibility input defaults to showing the element.
            if (value == null || !(value is Visibility))
            {
                return Visibility.Visible;
            }

            // Both Hidden and Collapsed map to Visible, so inverting twice turns Hidden into
            // Collapsed.
            return (Visibility) value == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;
        }
        public object ConvertBack(object value, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            return new NotImplementedException();
        }
    }
}
