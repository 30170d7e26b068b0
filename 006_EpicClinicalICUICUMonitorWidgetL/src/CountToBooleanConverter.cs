using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    /// <summary>
    /// Determines if an input count is greater than 1 and returns a bool
    /// </summary>
    public class CountToBooleanConverter : IValueConverter
    {

        /// <summary>
        /// Returns true for 2 or more, false for 1 or less, and null when the value's text is not
        /// an int, as for a null value.
        /// </summary>
        public object Convert(System.Object value, System.Type targetType, System.Object parameter, System.Globalization.CultureInfo culture)
        {
            int count;
            // Parsing the text also accepts numeric strings, but a double such as "2.0" fails and
            // yields null.
            if (value == null || !int.TryParse(value.ToString(), out count))
            {
                return null;
            }
            if (count > 1)
            {
                return true;
            }
            return false;
        }

        public object ConvertBack(System.Object value, System.Type targetType, System.Object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException("This method should never be called");
        }
    }
}
