using System;
using System.Windows.Data;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    /// <summary>
    /// Used to convert a value to a progress bar string to a progress bar color - replacement for the InBound/OutOfBound ValueConverters which are no longer used
    /// </summary>
    /// <remarks>
    /// The Converter provides a fail safes when the string value of 0-100 is out of bounds.
    /// Also, handles issue with original converters when value is out of bounds, but Min/ Max isn't set programmatically.
    /// </remarks>
    [ValueConversion(typeof(string), typeof(string))]
    public class ValueToProgress : IValueConverter
    {

        // implemented to resolve Kidney and Liver Normal Value vs BoundConditions
        public object Convert(object value, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            // Anything that is not a string, null included, comes through as null and is returned
            // unchanged.
            string stValue = value as string;
            if (String.IsNullOrEmpty(stValue))
            {
                return stValue;
            }

            // The trimmed result is discarded; Double.TryParse still accepts surrounding
            // whitespace.
            stValue.Trim();

            double result;
            if (!Double.TryParse(stValue, out result))
            {
                // The returned strings are state keys that the XAML matches on, so renaming one
                // breaks the styling.
                return "Error"; //This is the color strings from the xaml; quick fail safe
            }

            // since values from eduction are 0-100, and not using min/max
            // we create our own conditions
            if(result >50 && result<=100)
            {
                return "Normal";
            }
            // Bands: above 50 up to 100 is Normal, above 25 up to 50 is SlightlyLow, and 0 to 25
            // is Low; so 50 gives SlightlyLow and 25 gives Low.
            if (result > 25 && result <= 50)
            {
                return "SlightlyLow";
            }
            if (result >= 0 && result <= 25)
            {
                return "Low";
            }
            // Negatives, values above 100 and NaN all land here as Low.
            return "Low"; //Once again, a fail safe default

        }
        public object ConvertBack(object value, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            return new NotImplementedException();
        }
    }
}
