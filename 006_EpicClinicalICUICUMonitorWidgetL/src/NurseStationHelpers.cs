using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    public static class NurseStationHelpers
    {
        public const double LOW_DENSITY_ROW_HEIGHT = 60.0;
        public const double MEDIUM_DENSITY_ROW_HEIGHT = 35.0;
        public const double HIGH_DENSITY_ROW_HEIGHT = 23.0;

        public const double ICON_MAX_WIDTH = 32.0;
        public const double ICON_MAX_HEIGHT = 24.0;
        public const double ICON_HIGH_DENSITY_MAX_HEIGHT = 20.0;

        public const double EMPTY_COLUMN_DASH_FONT_SIZE = 16.0;
        public const double LOW_DENSITY_LINE_HEIGHT_PADDING = 5.0;

        /// <summary>
        /// A column counts as empty only when both its text and its icon are null or whitespace.
        /// </summary>
        public static bool IsPAFColumnEmpty(string textValue, string iconValue)
        {
            return String.IsNullOrWhiteSpace(textValue) && String.IsNullOrWhiteSpace(iconValue);
        }

        /// <summary>
        /// Splitting on both CR and LF with RemoveEmptyEntries treats "\r\n" as a single break and
        /// drops blank lines.
        /// </summary>
        public static string LineTrimmedStringFormatter(string text, int maxLines)
        {
            return MonitorUtilities.TrimToXLines(text.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries), maxLines);
        }

        /// <summary>
        /// Maps a value to its position in the range. For example, 41.5 in the range 23 to 60 gives
        /// (41.5-23)/37 = 0.5. The result is outside 0..1 for values outside the bounds, and equal
        /// bounds divide by zero.
        /// </summary>
        public static double ConvertValueToRatioOfRange(double providedValue, double lowerBound, double upperBound)
        {
            return (providedValue - lowerBound) / (upperBound - lowerBound);
        }

        /// <summary>
        /// Inverse of the above, with the upper bound first. For example, upper 60, lower 23 and
        /// ratio 0.5 gives 60 - 37*0.5 = 41.5.
        /// </summary>
        public static double ConvertRatioToValueWithinRange(double upperBound, double lowerBound, double ratio)
        {
            return upperBound - ((upperBound - lowerBound) * (1.0 - ratio));
        }
    }

    /// <summary>
    /// Builds the TextBlock style for a patient-list column cell: its text or an em dash, font
    /// size, line height, visibility and colour.
    /// </summary>
    public class NurseStationNormalPAFColumnTextStyleConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        /// <param name="values">An array containing object instances.
        /// values[0] is the Counts Value passed to this converter as string
        /// values[1] is the Non-Validated Counts Value passed to this converter as string or double
        /// values[2] is a value represents a default text font size for the non-data text
		/// values[3] the display density representing the current DisplayDensityCategory
		/// values[4] represents the appropriate Style based upon Preference data
		/// values[5] represents the current font size category</param>
        /// <returns>a composite style object</returns>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            DisplayDensityCategory displayDensity = DisplayDensityCategory.Low;
            PatientListFontSizeCategory fontSize = PatientListFontSizeCategory.Medium;

            // Exactly six values are required; anything else throws.
            if (values == null || values.Length != 6)
                throw new Exception("Bad parameters");

            // null check to ensure no exceptions are thrown with any of these values.
            if (values[0] == DependencyProperty.UnsetValue)
                values[0] = string.Empty;
            if (values[1] == DependencyProperty.UnsetValue)
                values[1] = string.Empty;
            if (values[2] == DependencyProperty.UnsetValue)
                values[2] = 0.0;
			// TryParseEnum sets the local displayDensity that is used below. The write back to
			// values[3] only normalises the array.
			if (values[3] == DependencyProperty.UnsetValue || !MonitorUtilities.TryParseEnum<DisplayDensityCategory>(values[3].ToString(), out displayDensity))
				values[3] = DisplayDensityCategory.Low;
            if (values[4] == DependencyProperty.UnsetValue)
                values[4] = string.Empty;
			// The same pattern applies to fontSize; an unparseable value leaves it as set by the
			// TryParseEnum call.
			if (values[5] == DependencyProperty.UnsetValue || !MonitorUtilities.TryParseEnum<PatientListFontSizeCategory>(values[5].ToString(), out fontSize))
                values[5] = PatientListFontSizeCategory.Medium;

            string columnValues = values[0] as String;              // text data for a Column we're creating style data for.
            string columnIconValues = values[1] as String;          // text data for the Icon in the Column we're creating style data for.
            // The cast throws if values[2] is bound to anything but a double.
            double defaultLineHeight = (double)values[2];           // This is the default LineHeight (only increased in cases of DenseDisplay and different rules for NO DATA text)
			string style = values[4] as string;

            int maxLines = 1;                                       // Count of max lines the text can be limited to when displayed in UI
			// Two lines are allowed only at low density with the medium or large font; every other
			// combination is limited to one line.
			if (displayDensity == DisplayDensityCategory.Low && (fontSize == PatientListFontSizeCategory.Medium || fontSize == PatientListFontSizeCategory.Large))
            {
                maxLines = 2;
            }

            // create Style object to hold "setters" to modify xaml-ed TextProperty for the PAF column
            Style newPAFTextBlockStyle = new Style
            {
                TargetType = typeof(TextBlock),
                Setters =
                {
                    new Setter(TextBlock.TextWrappingProperty, TextWrapping.NoWrap),
                    new Setter(TextBlock.TextTrimmingProperty, TextTrimming.CharacterEllipsis),
                    new Setter(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Center),
                    new Setter(TextBlock.LineStackingStrategyProperty, LineStackingStrategy.BlockLineHeight),
					new Setter(TextBlock.MarginProperty, new Thickness(NurseStationHelpers.LOW_DENSITY_LINE_HEIGHT_PADDING, 0, NurseStationHelpers.LOW_DENSITY_LINE_HEIGHT_PADDING, 0))
                }
            };

            // An empty column shows an em dash, so text, size, line height and visibility all
            // depend on this flag.
            bool isColumnEmpty = NurseStationHelpers.IsPAFColumnEmpty(columnValues, columnIconValues);

            // Determine which text value is appropriate (normal data or the DashedValue)
            newPAFTextBlockStyle.Setters.Add(new Setter(TextBlock.TextProperty, DetermineTextProperty(columnValues, maxLines, isColumnEmpty)));

            // Determine which column text font size is appropriate (normal data or the DashedValue)
            newPAFTextBlockStyle.Setters.Add(new Setter(TextBlock.FontSizeProperty, DetermineFontSizeProperty(defaultLineHeight, isColumnEmpty)));

            // Determine which line height is appropriate (increase height by the low density padding in low density, set Line Height to DashedValue's font size if DashedValue being shown)
            newPAFTextBlockStyle.Setters.Add(new Setter(TextBlock.LineHeightProperty, DetermineLineHeightProperty(displayDensity, defaultLineHeight, isColumnEmpty)));

			// Determine visibility of PAF Cell text (collapsed if NO DATA but hs DashedValue)
            newPAFTextBlockStyle.Setters.Add(new Setter(TextBlock.VisibilityProperty, DetermineVisibilityProperty(columnValues, isColumnEmpty)));

			// Determine the Foreground Color based on presence of data in the PAF column Cell and also the presence of a style with specific
			// placement of the Abnormal flag and/or overridden font color.
            newPAFTextBlockStyle.Setters.Add(new Setter(TextBlock.ForegroundProperty, DetermineForegroundProperty(isColumnEmpty, style)));

            return newPAFTextBlockStyle;
        }

        /// <summary>
        /// A colour in the style string takes priority over both the empty and normal brushes.
        /// </summary>
        private SolidColorBrush DetermineForegroundProperty(bool noData, string style)
        {
            // Get the Style Object 
            SolidColorBrush color = GetStyleForegroundColor(style);
			if(color != null)
				return color;

            if (noData)
                return Application.Current.TryFindResource("EmDashBrush") as SolidColorBrush;

            return Application.Current.TryFindResource("NormalForegroundBrush") as SolidColorBrush;
        }

        private SolidColorBrush GetStyleForegroundColor(string style)
        {
            // A null style string is treated as empty. The text after the first "^" is
            // an integer colour.
            string[] styles = (style ?? string.Empty).Split(new char[] {'^'});
            if(styles.Length > 1 && !string.IsNullOrEmpty(styles[1]))
            {
                int styleColor;
                // Non-numeric colour text becomes 0, which is opaque black.
                if(!int.TryParse(styles[1], out styleColor))
                    styleColor = 0;
                var color = new Color();
                // The low byte is written to R and the third byte to B. For example, 255 gives
                // R=255, G=0, B=0.
                int styleColorBlue = styleColor & 255;
                int styleColorGreen = (styleColor >> 8) & 255;
                int styleColorRed = (styleColor >> 16) & 255;

                color.A = 255;
                color.R = (byte)styleColorBlue;
                color.G = (byte)styleColorGreen;
                color.B = (byte)styleColorRed;

                return new SolidColorBrush(color);
            }

            return null;
        }

		/// <summary>
		/// An empty column uses the dash font size as its line height. Low density adds 5 more,
		/// e.g. 16 + 5 = 21.
		/// </summary>
		private double DetermineLineHeightProperty(DisplayDensityCategory displayDensity, double defaultLineHeight, bool noData)
        {
            double lineHeight = defaultLineHeight;

            if (noData) 
               lineHeight = NurseStationHelpers.EMPTY_COLUMN_DASH_FONT_SIZE;

			if (displayDensity == DisplayDensityCategory.Low)
               lineHeight += NurseStationHelpers.LOW_DENSITY_LINE_HEIGHT_PADDING;

            return lineHeight;
        }

        private double DetermineFontSizeProperty(double defaultFontSize, bool noData)
        {
            if (noData) 
               return NurseStationHelpers.EMPTY_COLUMN_DASH_FONT_SIZE;

            return defaultFontSize;
        }

        /// <summary>
        /// An empty column stays visible to show its dash. Whitespace text with an icon present
        /// collapses the text.
        /// </summary>
        private Visibility DetermineVisibilityProperty(string columnText, bool noData)
        {
            if (noData)
                return Visibility.Visible;

            if (!String.IsNullOrWhiteSpace(columnText))
                return Visibility.Visible;

            return Visibility.Collapsed;
        }

        private string DetermineTextProperty(string text, int maxLines, bool noData)
        {
            if (noData)
                return '—'.ToString();

            // Blank text is returned as is, without trimming.
            if (String.IsNullOrWhiteSpace(text))
                return text;

            return NurseStationHelpers.LineTrimmedStringFormatter(text, maxLines);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }

    /// <summary>
    /// Sizes and places a patient-list icon according to display density. values[0] is the icon,
    /// values[1] the density and values[2] the row height.
    /// </summary>
    public class IconNameToNurseStationImageStyleMultiConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            Style returnStyle = new Style(typeof(Image));
            DisplayDensityCategory displayDensity = DisplayDensityCategory.Low;
            // Defaults apply when values[1] or values[2] has the wrong type.
            double rowHeight = NurseStationHelpers.LOW_DENSITY_ROW_HEIGHT;
            // 'uncrop' flag which controls giving an extra 3 pixel-in-height bump applied to the Image.maxHeight property
            // business case: AHCU icon for 2011 NS is trimmed at the 'feet' without the extra vertical pixel allocated for the Image. 
            bool uncrop = false;

            // format checking on values array contents going into the converter.
            if (values == null || values.Length < 3)
            {
                returnStyle.Setters.Add(new Setter(Image.VisibilityProperty, Visibility.Collapsed));
                return returnStyle;
            }

            if (parameter != null)
            {
                if (parameter is string)
                {
                    // An unparseable string leaves uncrop false.
                    Boolean.TryParse(parameter as string, out uncrop);
                }
                else if (parameter is Boolean)
                {
                    uncrop = (Boolean)parameter;
                }
            }

            // grab Image.source 
            string icon = values[0] as string;

            if (values[1] is DisplayDensityCategory)
                displayDensity = (DisplayDensityCategory)values[1];

            if (values[2] is double)
                rowHeight = (double)values[2];

            if (!string.IsNullOrEmpty(icon))
            {
                double imageMaxHeight = NurseStationHelpers.ICON_MAX_HEIGHT;

                if (displayDensity == DisplayDensityCategory.Medium)
                {
                    returnStyle.Setters.Add(new Setter(Image.MarginProperty, new Thickness(2, 1, 1, 1)));
                }
                else if (displayDensity == DisplayDensityCategory.High)
                {
                    returnStyle.Setters.Add(new Setter(Image.MarginProperty, new Thickness(0)));
                    // Caps the icon height at 20 at high density.
                    imageMaxHeight = Math.Min(imageMaxHeight, NurseStationHelpers.ICON_HIGH_DENSITY_MAX_HEIGHT);
                }
                else if (displayDensity == DisplayDensityCategory.ExtremeHigh)
                {
                    // The margin scales with row height between the high and low row heights. For
                    // example, a 41.5 row gives a ratio of 0.5, so the margin is 1. Rows under 23
                    // give a negative margin.
                    double ratio = NurseStationHelpers.ConvertValueToRatioOfRange(rowHeight, NurseStationHelpers.HIGH_DENSITY_ROW_HEIGHT, NurseStationHelpers.LOW_DENSITY_ROW_HEIGHT);
                    returnStyle.Setters.Add(new Setter(Image.MarginProperty, new Thickness(2 * ratio, 2 * ratio, 2 * ratio, 2 * ratio)));

                    // Leaves 6 units of the row free. For example, a row of 20 caps the icon at
                    // 14.
                    imageMaxHeight = Math.Min(imageMaxHeight, rowHeight - 6.0);
                }
                else
                {
                    returnStyle.Setters.Add(new Setter(Image.MarginProperty, new Thickness(2, 2, 2, 2)));
                }

                returnStyle.Setters.Add(new Setter(Image.MaxWidthProperty, NurseStationHelpers.ICON_MAX_WIDTH));
                // The density-specific height cap always applies; uncrop adds the extra 3 pixels
                // on top of it.
                returnStyle.Setters.Add(new Setter(Image.MaxHeightProperty, uncrop ? imageMaxHeight + 3.0 : imageMaxHeight));
            }
            else
            {
                // No icon name means the image is collapsed.
                returnStyle.Setters.Add(new Setter(Image.VisibilityProperty, Visibility.Collapsed));
            }

            return returnStyle;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
