using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Data;
using System.Globalization;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    /// <summary>
    /// Converter class inspects the values of a cell and determines how long given the font should be - otherwise produces icon sizing scenarios which are undesired.
    /// </summary>
    public class NurseStationIconTextToMinWidthConverter : IMultiValueConverter
    {
        #region Constants
        private const double ICON_RESERVED_WIDTH = 32;
        #endregion
        
        /// <summary>
        /// Converts the icon, string and font size to a minimum label width and a PAF Column key
        /// </summary>
        /// <param name="values">Values to be converted (icon, text, fontsize)</param>
        /// <param name="targetType">Target type</param>
        /// <param name="param">Not used.</param>
        /// <param name="cul">Culture to use</param>
        /// <returns>The width of the object and whether the PAF column is empty</returns>
        public object Convert(object[] values, Type targetType, object param, CultureInfo cul)
        {
            // Every malformed input returns a bare 0.0, while success returns a two-element array.
            // Callers must handle both shapes.
            if (values == null || values.Length != 3)
            {
                return 0.0;
            }

            if (values[0] != null && !(values[0] is string))
            {
                return 0.0;
            }

            if (values[1] != null && !(values[1] is string))
            {
                return 0.0;
            }

            if (!(values[2] is double))
            {
                return 0.0;
            }

            string icon = (string)values[0];
            string pafText = (string)values[1];
            double fontSize = (double)values[2];
            double width = 0.0;

            // Add on if setting an icon
            if (!string.IsNullOrEmpty(icon))
            {
                // A 32-unit slot is reserved for the icon. Text width is added on top when text is
                // also present.
                width = ICON_RESERVED_WIDTH;
            }

            // If we have text, check if there is an icon present also - this will add a margin that we need to account for
            if (!string.IsNullOrEmpty(pafText))
            {
                // A default TextBlock is used only to get the default font family, style, weight
                // and stretch. The real cell font is not consulted.
                TextBlock tb = new TextBlock();
                Typeface typeface = new Typeface(tb.FontFamily, tb.FontStyle, tb.FontWeight, tb.FontStretch);

                // Must have text present in order to get the proper font measurements... this is arbirtarily determined based on the font size set
                FormattedText ft = new FormattedText("W...", System.Globalization.CultureInfo.CurrentCulture, System.Windows.FlowDirection.LeftToRight, typeface, fontSize, new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black));

                // For example an icon plus text gives 32 + sample width + 20.
                width += ft.Width + 20;             // Add a standard margin
            }

            return new object[] { width, NurseStationHelpers.IsPAFColumnEmpty(pafText, icon) };
        }

        /// <summary>
        /// ConvertBack is not implemented since we do not expect to convert back to a string
        /// </summary>
        /// <param name="value">Value to convert back</param>
        /// <param name="targetTypes">Types to convert back</param>
        /// <param name="param">Parameter to use when converting back</param>
        /// <param name="cul">Culture to use for convert back</param>
        /// <returns>Throws NotImplementedException</returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object param, CultureInfo cul)
        {
            throw new NotImplementedException();
        }
    }
}
