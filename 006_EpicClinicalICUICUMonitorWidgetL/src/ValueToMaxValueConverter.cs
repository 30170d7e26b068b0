using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    /// <summary>
    /// This is to convert an incoming value to a max value if the incoming value is greater than 0
    /// This is specifically for updating the ValueWidths based on the summation of the totals
    /// </summary>
    public class ValueToMaxValueConverter : IValueConverter
    {

        /// <summary>
        /// Returns a positive value unchanged. Zero, negative and unparseable values become
        /// PositiveInfinity, which leaves a MaxWidth unconstrained.
        /// </summary>
        public object Convert(System.Object value, System.Type targetType, System.Object parameter, System.Globalization.CultureInfo culture)
        {
            double incomingValue;
            // A null value falls back to PositiveInfinity.
            if (value == null || !double.TryParse(value.ToString(), out incomingValue))
            {
                return double.PositiveInfinity;
            }
            if (incomingValue > 0)
            {
                return incomingValue;
            }
            else
            {
                // used this to make sure that we're not setting the maxwidth to 0
                return double.PositiveInfinity;
            }
        }

        public object ConvertBack(System.Object value, System.Type targetType, System.Object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException("This method should never be called");
        }
    }
}
