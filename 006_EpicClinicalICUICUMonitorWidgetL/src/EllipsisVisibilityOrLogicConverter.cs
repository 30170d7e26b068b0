using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    /// <summary>
    /// This class is used to set visibility of the ellipsis based on status
    /// If we are able to send more data in the clinical status events for calculated status
    /// We can decouple the following class
    /// </summary>
    public class EllipsisVisibilityOrLogicConverter : IMultiValueConverter
    {
        /// <summary>
        /// After receiving all the param values for calculateStatus, minValue, maxValue
        /// we determine the visibility for the ellipsis based on this converter
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="param"></param>
        /// <param name="cul"></param>
        /// <returns></returns>
        public object Convert(object[] value, Type targetType, object param, CultureInfo cul)
        {
            // Acts as a logical AND over the bool inputs: any false hides the ellipsis, and
            // non-bool or null entries are ignored.
            if (value == null)
            {
                return Visibility.Hidden;
            }

            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] != null && value[i] is bool)
                {
                    bool boolValue = (bool)value[i];

                    // Both branches behave the same, so the position of an input makes no
                    // difference.
                    if (i == 0)
                    {
                        if (!boolValue)
                        {
                            return Visibility.Hidden;
                        }
                    }
                    else
                    {
                        if (!boolValue)
                        {
                            return Visibility.Hidden;
                        }
                    }
                }
            }

            // Also the result for an empty array or one with no bools.
            return Visibility.Visible;

        }
        /// <summary>
        /// Not read anywhere in Convert.
        /// </summary>
        public IValueConverter Converter { get; set; }
        public object[] ConvertBack(object value, Type[] targetTypes, object param, System.Globalization.CultureInfo cul)
        {
            throw new NotSupportedException();
        }
    }
}
