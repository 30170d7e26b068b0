/*
 * Builds a Thickness from a parameter of five comma-separated numbers: left, top, right, bottom
 * and a percentage, all parsed with the invariant culture. When the percentage is positive and the
 * bound font size differs from the application's default, the top margin grows by that percentage.
 * A null parameter, or one without exactly five parts, gives a zero Thickness.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    public class LabTableIconsTopMarginConverter : IValueConverter
    {
        #region IValueConverter Members
        public object Convert(object value, Type targetType, object param, CultureInfo cul)
        {
            string[] strArray = null;
            double leftMargin = 0;
            double topMargin = 0;
            double rightMargin = 0;
            double bottomMargin = 0;
            double multiplier = 0;

            if (param != null)
            {
                strArray = param.ToString().Split(',');
                if (strArray != null && strArray.Length == 5)
                {
                    leftMargin = double.Parse(strArray[0], System.Globalization.CultureInfo.InvariantCulture);
                    topMargin = double.Parse(strArray[1], System.Globalization.CultureInfo.InvariantCulture);
                    rightMargin = double.Parse(strArray[2], System.Globalization.CultureInfo.InvariantCulture);
                    bottomMargin = double.Parse(strArray[3], System.Globalization.CultureInfo.InvariantCulture);
                    multiplier = double.Parse(strArray[4], System.Globalization.CultureInfo.InvariantCulture);
                    // The percentage becomes a fraction. For example, "0,4,0,0,50" gives 0.5, so a
                    // top of 4 becomes 6 at a font size that is not the default.
                    multiplier = multiplier / 100.0;

                    if (multiplier > 0)
                    {
                        double defaultFontSize = 0.0;
                        double currentFontSize = System.Convert.ToDouble(value);

                        try
                        {
                            // A missing resource, or one that is not a double, throws. The catch
                            // then uses 15 as the default size.
                            defaultFontSize = (double)Application.Current.FindResource("DefaultApplicationFontSizeValue");
                        }
                        catch
                        {
                            defaultFontSize = 15.0;
                        }

                        // Any difference counts, so a smaller font also enlarges the top margin.
                        if (currentFontSize != defaultFontSize)
                        {
                            topMargin += multiplier * topMargin;
                        }
                    }
                }
            }
            return new Thickness(leftMargin, topMargin, rightMargin, bottomMargin);
        }

        public object ConvertBack(object value, Type targetType, object param, CultureInfo cul)
        {
            return new NotImplementedException();
        }
        #endregion
    }
}
