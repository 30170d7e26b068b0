/*
 * Multiplies the bound value by the converter parameter and returns the product as a double. Each
 * one is parsed from its text, first with the current culture and then with the invariant culture.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    public class MultiplyConverter : IValueConverter
    {

        public object Convert(System.Object value, System.Type targetType, System.Object parameter, System.Globalization.CultureInfo culture)
        {
            double incomingValue;
            // AllowDecimalPoint alone accepts no sign or surrounding whitespace, so text like "-2"
            // fails both parses and counts as 0.
            if (!System.Double.TryParse(System.Convert.ToString(value), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.CurrentCulture, out incomingValue))
            {
                // If both parses fail, TryParse leaves the result 0, so the product is 0, as for a
                // null value. A null parameter throws.
                System.Double.TryParse(System.Convert.ToString(value), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out incomingValue);
            }

            double parameterValue;
            // The parameter gets the same two-step parse. For example, "0.5" under a culture with
            // a comma decimal separator fails first and then parses as 0.5 invariantly, so a value
            // of "10" gives 5.
            if (!System.Double.TryParse(parameter.ToString(), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.CurrentCulture, out parameterValue))
            {
                System.Double.TryParse(parameter.ToString(), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out parameterValue);
            }


            return incomingValue * parameterValue;

            
        }

        public object ConvertBack(System.Object value, System.Type targetType, System.Object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException("This method should never be called");
        }
    }
}
