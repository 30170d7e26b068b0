using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    /// <summary>
    /// This is here specifically for when the Application default font is
    /// increased when the user presses the GIANT font size button.  It is
    /// a percentage difference that is input as the parameter which then
    /// increases the value that is passed in by the same percentage.
    /// </summary>
    [ValueConversion(typeof(Double), typeof(Double))]
    public class ValueToIncrementedValueBasedOnFontSize : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// The parameter is "base[,percent]" in invariant format, e.g. "12,25". The base is
        /// returned at the default font size; otherwise it is scaled up by the percent.
        /// </summary>
        public object Convert(object value, Type targetType, Object param, System.Globalization.CultureInfo cul)
        {
            // Throws on a value that cannot be converted to double.
            double incrementedValue = System.Convert.ToDouble(value);

            string[] splitParams = null;
            double defaultCorrectValue = -1.0;
            double increasePercentage = 0;
            if (param != null)
            {
                splitParams = param.ToString().Split(',');

                if (splitParams != null)
                {
                    // Throws if the first part is not an invariant number; Split always yields at
                    // least one element.
                    defaultCorrectValue = System.Double.Parse(splitParams[0], CultureInfo.InvariantCulture);

                    if (splitParams.Length >= 2)
                    {
                        increasePercentage = System.Double.Parse(splitParams[1], CultureInfo.InvariantCulture);
                    }
                }
            }

            // A missing, zero or negative percent falls back to the application resource, which
            // must exist and be a double, or FindResource throws.
            if (increasePercentage <= 0)
            {
                increasePercentage = (double)Application.Current.FindResource("PercentageIncreaseInAccordionFontSize");
            }
            increasePercentage /= 100.0;

            double defaultFontSize = 0.0;
            try
            {
                // If the resource is missing or not a double, 15 is used.
                defaultFontSize = (double)Application.Current.FindResource("DefaultApplicationFontSizeValue");
            }
            catch
            {
                defaultFontSize = 15.0;
            }

            // Without a parameter the base stays -1, so the current default font size is returned
            // instead.
            if (defaultCorrectValue < 0)
                return defaultFontSize;

            // Exact double equality: any font size other than the default counts as enlarged. For
            // example, a base of 12 with 25% gives 12 + 0.25 * 12 = 15.
            if (incrementedValue == defaultFontSize)
            {
                return defaultCorrectValue;
            }
            else
            {
                return defaultCorrectValue + (increasePercentage * defaultCorrectValue);
            }
        }

        public object ConvertBack(object value, Type targetType, Object param, System.Globalization.CultureInfo cul)
        {
            return new NotImplementedException();
        }

        #endregion
    }

}
