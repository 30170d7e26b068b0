/*
 * Maps a bound boolean onto a WPF ScrollBarVisibility: true shows the scrollbar, false disables
 * it, and any other value gets Auto.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    /// <summary>
    /// Converts boolean values to ScrollBarVisibility values
    /// </summary>
    public class BoolToScrollbarVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or non-bool source, such as an unset binding, falls back to Auto instead of
            // reaching the cast below.
            if (value == null || !(value is bool))
            {
                return ScrollBarVisibility.Auto;
            }

            if ((bool)value)
            {
                return ScrollBarVisibility.Visible;
            }

            // Disabled turns scrolling off in that direction, whereas Hidden would only hide the
            // bar.
            return ScrollBarVisibility.Disabled;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
