/*
 * Chooses a border style for a notification value from its abnormality flag string. "3", "6" and
 * "7" select NotificationValueBorderCritical, and every other input selects
 * NotificationValueBorderDefault. FindResource throws when a key is missing.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    public class UserNotificationAbnormalityToValueBorderStyleConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            Style resourceStyle;
            var abnormalityFlag = value as string;
            // A value that is not a string also arrives here as null, through the as cast.
            if (abnormalityFlag == null)
            {
                resourceStyle = Application.Current.FindResource("NotificationValueBorderDefault") as Style;
            }
            else
            {
                switch (abnormalityFlag)
                {
                    // Flags 2, 4 and 5 are listed but give the same default border as unlisted
                    // flags.
                    case "2":
                        resourceStyle = Application.Current.FindResource("NotificationValueBorderDefault") as Style;
                        break;
                    case "3":
                        resourceStyle = Application.Current.FindResource("NotificationValueBorderCritical") as Style;
                        break;
                    case "4":
                        resourceStyle = Application.Current.FindResource("NotificationValueBorderDefault") as Style;
                        break;
                    case "5":
                        resourceStyle = Application.Current.FindResource("NotificationValueBorderDefault") as Style;
                        break;
                    case "6":
                        resourceStyle = Application.Current.FindResource("NotificationValueBorderCritical") as Style;
                        break;
                    case "7":
                        resourceStyle = Application.Current.FindResource("NotificationValueBorderCritical") as Style;
                        break;
                    // Covers flags outside 2 to 7, and strings such as "03" that do not match
                    // exactly.
                    default:
                        resourceStyle = Application.Current.FindResource("NotificationValueBorderDefault") as Style;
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
