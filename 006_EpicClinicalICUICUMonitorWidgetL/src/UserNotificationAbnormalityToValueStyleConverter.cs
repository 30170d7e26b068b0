/*
 * Picks the text style of a notification value from its abnormality flag string. It uses the same
 * critical flags as the border converter: "3", "6" and "7" select MediumBoldValueCritical, and
 * "2", "4" and "5" select MediumBoldValueAbnormal. Any other string gets MediumBoldValue.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    public class UserNotificationAbnormalityToValueStyleConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            Style resourceStyle;
            var abnormalityFlag = value as string;
            // Null is handled apart from unknown flags. Null, or a value that is not a string,
            // gives the non-bold MediumValue, while an unknown string such as "9" gives
            // MediumBoldValue.
            if (abnormalityFlag == null)
            {
                resourceStyle = Application.Current.FindResource("MediumValue") as Style;
            }
            else
            {
                switch (abnormalityFlag)
                {
                    case "2":
                        resourceStyle = Application.Current.FindResource("MediumBoldValueAbnormal") as Style;
                        break;
                    case "3":
                        resourceStyle = Application.Current.FindResource("MediumBoldValueCritical") as Style;
                        break;
                    case "4":
                        resourceStyle = Application.Current.FindResource("MediumBoldValueAbnormal") as Style;
                        break;
                    case "5":
                        resourceStyle = Application.Current.FindResource("MediumBoldValueAbnormal") as Style;
                        break;
                    case "6":
                        resourceStyle = Application.Current.FindResource("MediumBoldValueCritical") as Style;
                        break;
                    case "7":
                        resourceStyle = Application.Current.FindResource("MediumBoldValueCritical") as Style;
                        break;
                    // An empty string also reaches this case.
                    default:
                        resourceStyle = Application.Current.FindResource("MediumBoldValue") as Style;
                        break;
                }
            }
            return resourceStyle;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }
}
