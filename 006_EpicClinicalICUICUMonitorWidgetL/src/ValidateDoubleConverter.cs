using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    /// <summary>
    /// This is to validate that a value is a number.  If it is not, it will return 0
	/// This is specifically for the NaN values in a Nurse Station for patient counts.
    /// </summary>
    public class ValidateDoubleConverter : IValueConverter
    {

        /// <summary>
        /// Equals is used because NaN == NaN is false. A boxed double NaN compares equal through
        /// Equals. A null value is returned unchanged.
        /// </summary>
        public object Convert(System.Object value, System.Type targetType, System.Object parameter, System.Globalization.CultureInfo culture)
        {
            // Only a boxed double NaN matches; a float NaN or a NaN string passes through
            // unchanged.
            if (System.Double.NaN.Equals(value))
            {
                return 0.0;
            }
            return value;
        }

        public object ConvertBack(System.Object value, System.Type targetType, System.Object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException("This method should never be called");
        }
    }
}
