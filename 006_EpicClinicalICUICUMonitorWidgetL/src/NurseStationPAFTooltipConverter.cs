using System;
using System.Windows;
using System.Windows.Data;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    /// <summary>
    /// Converter to convert the current cell to a string for a given PAF tooltip
    /// </summary>
    public class NurseStationPAFTooltipConverter : IValueConverter
    {
        /// <summary>
        /// Gets or sets whether or not to decorate the tooltip with the column for debugging purposes.
        /// </summary>
        public static bool DebugIcons
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets whether or not the host is touch enabled (disables all tooltips for now)
        /// </summary>
        public static bool IsTouchEnabled
        {
            get; set;
        }

        /// <summary>
        /// Conversion function for a given IPatientListCell to a string for the current tooltip.
        /// </summary>
        /// <param name="value">Value to be converted, expected to be an IPatienTListCell</param>
        /// <param name="targetType">Target type of the conversion, expected to be a string</param>
        /// <param name="parameter">Not used</param>
        /// <param name="culture">Culture to convert</param>
        /// <returns>String with the calculated tooltip.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string hoverText = null;
            string text = null;
            string icon = null;
            string visualizationTooltipID = null;
            string columnName = null;

            // A value that is not an IPatientListCell leaves every field null, so the result falls
            // through to a null column name.
            IPatientListCell cell = value as IPatientListCell;

            // Tooltips are disabled for touch.
            if (IsTouchEnabled)
            {
                return null;
            }

            if (cell != null)
            {   
                text = cell.Text;
                icon = cell.Icon;
                hoverText = cell.Tooltip;
                visualizationTooltipID = cell.VisualizationTooltipID;
                columnName = cell.ColumnName;
            }

            // If we are decorating, nothing else matters.
            if (DebugIcons && !string.IsNullOrEmpty(icon))
            {
                return icon;
            }
            
            // A cell with a visualization tooltip ID returns null, so no text tooltip is shown
            // alongside it.
            if (!string.IsNullOrEmpty(visualizationTooltipID))
            {
                return null;
            }

            // Next prefer the hover text...
            if (!string.IsNullOrEmpty(hoverText))
            {
                return MonitorUtilities.StripTooltip(hoverText);
            }
            else if (!String.IsNullOrEmpty(text))
            {
                // Next Fall back to the text.
                return MonitorUtilities.StripTooltip(text);
            }
            else
            {
                // Next fall back to the column name...
                return columnName;
            }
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
