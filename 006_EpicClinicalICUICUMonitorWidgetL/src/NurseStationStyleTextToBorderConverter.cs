using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Data;
using Epic.Clinical.ICU.ServiceObjects;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    /// <summary>
    /// Takes in a value string and converts into a Style for setting border properties
    /// </summary>
    public class NurseStationStyleTextToBorderConverter : IValueConverter
    {
        /// <summary>
        /// Converts given value
        /// </summary>
        /// <param name="value">The value that is produced by the binding target (PAT box) string value</param>
        /// <param name="targetType">Target Type</param>
        /// <param name="parameter">The converter parameter to use, expected to be the Type the style targets (defaults to Border)</param>
        /// <param name="culture">Culture to use for conversion</param>
        /// <returns>A style containing the styles for a PAT box based on the parsed style string</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Falls back to a Border style when no Type is passed as the parameter.
            Style style = new Style(typeof(Border));

            //Only 1 usage today by default...
            if (parameter != null && parameter is Type)
            {
                style = new Style(parameter as Type);
            }

            
            Int32 boxColorInt = 0;

            //Make it so we can never see the text
            System.Windows.Media.Color defaultBoxColor = Color.FromArgb(255, 0, 0, 0);
            
            // A null value returns null rather than an empty style, so the binding target gets no
            // style at all.
            if( value == null)
            {
                return null;
            }

            // Unparseable text and zero are treated the same way: a black brush with zero
            // thickness, so no border is drawn.
            if (!Int32.TryParse(value.ToString(), out boxColorInt))
            {
                style.Setters.Add(new Setter(Border.BorderBrushProperty, new SolidColorBrush(defaultBoxColor)));
                style.Setters.Add(new Setter(Border.BorderThicknessProperty, new Thickness(0, 0, 0, 0)));
            }
            else if (boxColorInt == 0)
            {
                style.Setters.Add(new Setter(Border.BorderBrushProperty, new SolidColorBrush(defaultBoxColor)));
                style.Setters.Add(new Setter(Border.BorderThicknessProperty, new Thickness(0, 0, 0, 0)));
            }
            else
            {
                // Uses the same byte order as the text colour, with red in the low byte. Alpha
                // stays at 255 from the default colour. For example 65280 gives opaque green.
                int red = boxColorInt & 0xFF;
                int green = (boxColorInt >> 8) & 0xFF;
                int blue = (boxColorInt >> 16) & 0xFF;

                defaultBoxColor.R = (byte)red;
                defaultBoxColor.G = (byte)green;
                defaultBoxColor.B = (byte)blue;
                
                // A non-zero colour fills the background with rounded corners instead of drawing
                // an outline. That is why the thickness stays zero.
                style.Setters.Add(new Setter(Border.BorderThicknessProperty, new Thickness(0, 0, 0, 0)));
                style.Setters.Add(new Setter(Border.BackgroundProperty, new SolidColorBrush(defaultBoxColor)));
                style.Setters.Add(new Setter(Border.CornerRadiusProperty, new CornerRadius(5)));
            }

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
