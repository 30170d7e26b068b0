/*
 * Turns a notification level string into an icon by reusing IconNameToImageSourceConverter with an
 * empty map and no parameter. The level text is therefore used directly as a file name under the
 * Icons folder. A result that is not a BitmapImage becomes null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    public class PLNotificationLevelToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var level = value as string;
            return (new IconNameToImageSourceConverter()).Convert(new object[] { level, new Dictionary<string, string>() }, typeof(string), null, null) as BitmapImage;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
