/*
 * Combines four bound values into a Thickness in left, top, right, bottom order. Any value that is
 * not a double, including an unset binding, counts as 0. The values array must hold at least four
 * entries.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    public class MarginConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            double left = (values[0] as double?).GetValueOrDefault();
            double top = (values[1] as double?).GetValueOrDefault();
            double right = (values[2] as double?).GetValueOrDefault();
            double bottom = (values[3] as double?).GetValueOrDefault();
            return new Thickness(left, top, right, bottom);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
