namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Media;

    /// <summary>
    /// Converter that transforms a notification level into a corresponding brush object.
    /// </summary>
    public class PLNotificationLevelToForegroundColorConverter : IValueConverter
    {
        /// <summary>
        /// Converts a notification level into a solid color brush object using the given alpha value.
        /// </summary>
        /// <param name="value">The value produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>A solid color brush object set with the specified opacity which matches the specified notification level.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // If an alpha parameter is passed in as a string value, convert it to the
            // corresponding double value. If we can't do the conversion, we'll default
            // to full opacitiy.
            double opacityAlpha = 1.0;
            if (parameter != null && parameter is string)
            {
                // TryParse uses the current culture, so "0,5" parses in some locales and "0.5" may
                // not.
                if (!double.TryParse((string)parameter, out opacityAlpha))
                {
                    opacityAlpha = 1.0;
                }
            }

            // If the passed value is null or empty, return a solid transparent brush
            // directly based on the color value.
            SolidColorBrush solidColoredBrush;
            // Non-string values are treated as empty and give a transparent brush.
            if (string.IsNullOrEmpty(value as string))
            {
                solidColoredBrush = new SolidColorBrush(Colors.Transparent);
            }
            else
            {
                // The passed value is not null or empty, so get the color of the specified
                // notification level.
                string colorResourceKey = "AlarmForegroundColor_" + (value as string);
                // FindResource throws for an unknown level, since no "AlarmForegroundColor_" key
                // exists for it. The resource must be a Color, not a brush.
                Color color = (Color)Application.Current.FindResource(colorResourceKey);

                // Create a solid colored brush. The opacity will be set in the next step.
                solidColoredBrush = new SolidColorBrush(color);
            }

            // Set opacity of the brush and return it.
            solidColoredBrush.Opacity = opacityAlpha;
            return solidColoredBrush;
        }

        /// <summary>
        /// Not supported.
        /// </summary>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>The converted value.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
