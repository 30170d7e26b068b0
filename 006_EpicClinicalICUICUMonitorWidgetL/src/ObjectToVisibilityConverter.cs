using System;
using System.Windows;
using System.Windows.Data;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    /// <summary>
    /// Converts an object into its visibility (null or empty string == collapsed, otherwise == visible)
    /// </summary>
    public class ObjectToVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Converts an object into a visibility based on the presence of the object.
        /// </summary>
        /// <param name="value">This value is checked for existence/presence</param>
        /// <param name="targetType">Unused</param>
        /// <param name="parameter">If this is set to 'inverse' the output visibility will be flipped</param>
        /// <param name="culture">Unused</param>
        /// <returns>Visibility.Visible if existence/presence is true, Visibility.Collapsed otherwise.  Flip both if parameter is 'inverse'</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Strings count as present only when they are non-empty; any other non-null object
            // counts, so whitespace and zero count as present.
            bool presence = false;
            
            if (value is string)
                presence = !string.IsNullOrEmpty(value as string);
            else
                presence = (value != null);

            // The match is case-sensitive and exact, and works only when the parameter is a
            // string.
            if (parameter as string == "inverse")
                presence = !presence;

            return (presence == true) ? Visibility.Visible : Visibility.Collapsed;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
