using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Data;
using Epic.Clinical.ICU.ServiceObjects;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    /// <summary>
    /// Takes in a value string and converts into a Style for PAT cell text
    /// </summary>
    public class NurseStationStyleTextToStyleConverter : IValueConverter
    {
        /// <summary>
        /// Converts given value
        /// </summary>
        /// <param name="value">The value that is produced by the binding target (PAT box) string value</param>
        /// <param name="targetType">Target Type</param>
        /// <param name="parameter">The converter parameter to use, expected to be the Type the style targets (defaults to DockPanel)</param>
        /// <param name="culture">Culture to use for conversion</param>
        /// <returns>A style containing the styles for a PAT box based on the parsed style string</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Falls back to a DockPanel style when no Type is passed as the parameter; a parameter
            // of any other kind is ignored.
            Style style = new Style(typeof(DockPanel));
            //Only 1 usage today by default...
            if (parameter != null && parameter is Type)
            {
                style = new Style(parameter as Type);
            }

            string valueString = value as string;
            if (!String.IsNullOrEmpty(valueString))
            {
                // Fields are '^'-separated. Index 0 is never read here, 1 is the text colour, 2 is
                // the bold flag and 3 is the italic flag.
                string[] columns = valueString.Split('^');
                //Text
                if (columns.Length > 1 && !string.IsNullOrEmpty(columns[1]))
                {
                    Int32 fontColorInt;
                    // A colour field that is not a number gives black rather than leaving the
                    // foreground unset.
                    if (!Int32.TryParse(columns[1], out fontColorInt))
                    {
                        fontColorInt = 0;
                    }

                    // The integer is packed with red in the low byte and blue in the third byte.
                    // For example 255 (0x0000FF) gives pure red and 16711680 (0xFF0000) gives pure
                    // blue. The high byte is ignored, and alpha is always fully opaque.
                    int red = fontColorInt & 0xFF;
                    int green = (fontColorInt >> 8) & 0xFF;
                    int blue = (fontColorInt >> 16) & 0xFF;
                    Color color = new Color();
                    color.A = 255;
                    color.R = (byte)red;
                    color.G = (byte)green;
                    color.B = (byte)blue;
                    System.Windows.Media.Brush fontColorBrush = new SolidColorBrush(color);
                    style.Setters.Add(new Setter(TextBlock.ForegroundProperty, fontColorBrush));
                }

                //Font Weight
                int boldNumber;
                // Any positive number turns on bold. Zero, a negative number or text that is not a
                // number leaves the weight unset.
                if (columns.Length > 2 && !string.IsNullOrEmpty(columns[2]) && Int32.TryParse(columns[2], out boldNumber) && boldNumber > 0)
                {
                    style.Setters.Add(new Setter(TextBlock.FontWeightProperty, FontWeights.Bold));
                }

                //Font Style
                int italicNumber;
                if (columns.Length > 3 && !string.IsNullOrEmpty(columns[3]) && Int32.TryParse(columns[3], out italicNumber) && italicNumber > 0)
                {
                    style.Setters.Add(new Setter(TextBlock.FontStyleProperty, FontStyles.Italic));
                }
            }
            // For an empty or non-string value this is a style with no setters, never null.
            return style;
        }

        /// <summary>
        /// ConvertBack is not implemented since we do not expect to convert back to a string
        /// </summary>
        /// <param name="value">Value to convert back</param>
        /// <param name="targetType">Type to convert back</param>
        /// <param name="parameter">Parameter to use when converting back</param>
        /// <param name="culture">Culture to use for convert back</param>
        /// <returns>Throws NotSupportedException</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
