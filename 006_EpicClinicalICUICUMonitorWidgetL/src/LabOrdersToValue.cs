/*
 * Formats one lab-order field chosen by the converter parameter. Instants become monitor date
 * strings. Newline-separated text is split, so InstantType and Flag show the first part and Status
 * shows the second. Unknown parameters pass the value through unchanged, and a null or empty value
 * gives an empty string.
 */
using System;
using System.Windows;
using System.Windows.Data;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    public class LabOrdersToValue : IValueConverter
    {
        public object Convert(object value, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            if (value == null || string.IsNullOrEmpty(value.ToString()))
            {
                return string.Empty;
            }

            var strField = param as string;
            switch (strField)
            {
                case "LastUpdatedInstant":
                    value = TimeUtilities.GetMonitorDate((DateTime)value, false);
                    break;
                case "PrioritizedInstant":
                    if (!(value is DateTime)) break;
                    value = TimeUtilities.GetMonitorDate((DateTime)value, false);
                    break;
                // For "2\nFinal", Flag shows "2" and Status shows "Final".
                case "InstantType":
                case "Flag":
                    value = value.ToString().Split('\n')[0];
                    break;
                case "Status":
                    value = value.ToString().Split('\n')[1];
                    break;
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            throw new NotSupportedException();
        }
    }
}
