/*
 * Formats numeric text as a whole-number percentage string, returning null, empty and non-numeric
 * text unchanged.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    [ValueConversion(typeof(String), typeof(String))]
    public class ValueToPercentage : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, Object param, System.Globalization.CultureInfo cul)
        {
            String strValue = value as String;

            if (String.IsNullOrEmpty(strValue))
                return strValue;

            double val;
            // Parsing and formatting use the current culture. F0 rounds without scaling, so "12.6"
            // becomes "13%", not "1260%".
            if (Double.TryParse(strValue.Trim(), out val))
            {
                strValue = String.Format("{0:F0}", val);
                strValue += "%";
            }

            return strValue;
        }

        public object ConvertBack(object value, Type targetType, Object param, System.Globalization.CultureInfo cul)
        {
            return new NotImplementedException();
        }

        #endregion
    }
}
