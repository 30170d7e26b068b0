/*
 * Resolves icon and image names to image sources under the site-of-origin Resources folder,
 * through MonitorUtilities.FilenameToImage. A name found in a supplied map is swapped for its
 * mapped file name first. Otherwise the name is used as given, and a string parameter can replace
 * the base path. The multi-value converter takes the name and the map as two bound values. The
 * single-value converter takes the map as its parameter and falls back to a header icon.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    public class IconNameToImageSourceConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Exactly two bound values are required: the icon name and a string-to-string map.
            if (values == null || values.Length != 2)
            {
                throw new Exception("Bad parameters");
            }

            // Unresolved bindings become an empty name and an empty map, so the map lookup below
            // is skipped instead of acting on the sentinel.
            if (values[0] == DependencyProperty.UnsetValue)
            {
                values[0] = string.Empty;
            }

            if (values[1] == DependencyProperty.UnsetValue)
            {
                values[1] = new Dictionary<string, string>();
            }

            var fileName = values[0] as string;
            var iconPath = "pack://siteOfOrigin:,,,/Resources/Icons/";
            var iconMap = values[1] as Dictionary<string, string>;

            if (iconMap != null && !string.IsNullOrEmpty(fileName))
            {
                if (iconMap.ContainsKey(fileName))
                {
                    // When a mapped name gives null, control falls through to the plain name under
                    // the unchanged default path.
                    var filePath = MonitorUtilities.FilenameToImage(iconMap[fileName], iconPath, false);
                    if (filePath != null)
                    {
                        return filePath;
                    }
                }
            }
            else if (parameter != null && !string.IsNullOrEmpty(parameter.ToString()))
            {
                iconPath = parameter.ToString();
            }
            return MonitorUtilities.FilenameToImage(fileName, iconPath);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }


    public class ImageNameToImageSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var fileName = value as string;
            var iconPath = "pack://siteOfOrigin:,,,/Resources/";
            // The parameter serves as the map here. When it is not a dictionary, its string form
            // becomes the base path.
            var iconMap = parameter as Dictionary<string, string>;

            if (iconMap != null && !string.IsNullOrEmpty(fileName))
            {
                if (iconMap.ContainsKey(fileName))
                {
                    var filePath = MonitorUtilities.FilenameToImage(iconMap[fileName], iconPath, false);
                    if (filePath != null)
                    {
                        return filePath;
                    }
                }
            }
            else if (parameter != null && !string.IsNullOrEmpty(parameter.ToString()))
            {
                iconPath = parameter.ToString();
            }
            var imageSource = MonitorUtilities.FilenameToImage(fileName, iconPath);

            // A name that resolves to nothing falls back to HeaderIcon.png under the same path.
            if (imageSource == null)
            {
                imageSource = MonitorUtilities.FilenameToImage("HeaderIcon.png", iconPath);
            }

            return imageSource;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

}
