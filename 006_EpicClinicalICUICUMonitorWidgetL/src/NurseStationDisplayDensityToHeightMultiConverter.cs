using System;
using System.Windows.Data;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    /// <summary>
    /// Converter class to determine the height of a cell given the display density and the normal height of a cell.
    /// </summary>
    public class NurseStationDisplayDensityToHeightMultiConverter : IMultiValueConverter
    {
        #region Constants
        private const double CELL_DEFAULT_MIN_HEIGHT = 60;
        private const double CELL_DEFAULT_MIN_HEIGHT_OF_CELL = 23;
        private const double CELL_COZY_MIN_HEIGHT_OF_CELL = 35;
        #endregion

        /// <summary>
        /// Converts the displayDensity and the height of the cell to the intended height of the cell.
        /// Note: The height of the cell as an input is only used when the display density is set to normal.
        /// The paramater values list contains the following arguments in order:
        /// DisplayDensityState - The display density state of the user
        /// Dynamic Height of cell - The dynamic height of the cell this converter is being applied to
        /// Minimum height of cell - The minimum height for a cell when the display density is set to normal (only height setting that scales)
        /// </summary>
        /// <param name="values">Array of values: The paramater values list contains the following arguments in order: DisplayDensityState, Height of cell, Normal height of cell</param>
        /// <param name="targetType">Target Type</param>
        /// <param name="parameter">Not used</param>
        /// <param name="culture">Culture to use for conversion</param>
        /// <returns>A height based on the display density of the user and the height of the cell</returns>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Any malformed input gives the fixed 60 rather than throwing.
            if (values == null || values.Length < 3)
            {
                return CELL_DEFAULT_MIN_HEIGHT;
            }

            //Convert values to appropriate types
            if (!(values[0] is DisplayDensityCategory))
            {
                return CELL_DEFAULT_MIN_HEIGHT;
            }

            DisplayDensityCategory displayDensity = (DisplayDensityCategory)values[0];
            double dynamicHeightOfCell = CELL_DEFAULT_MIN_HEIGHT;
            double minHeightOfCell = CELL_DEFAULT_MIN_HEIGHT_OF_CELL;

            // Values that are not doubles, including boxed ints, keep the defaults of 60 and 23.
            if (values[1] is double)
            {
                dynamicHeightOfCell = (double)values[1];
            }

            if (values[2] is double)
            {
                minHeightOfCell = (double)values[2];
            }

            double height;
            switch (displayDensity)
            {
                case DisplayDensityCategory.Normal:
                    // Only Normal uses the dynamic height, clamped to the range 23 to 60. For
                    // example 10 becomes 23 and 80 becomes 60.
                    dynamicHeightOfCell = Math.Max(dynamicHeightOfCell, CELL_DEFAULT_MIN_HEIGHT_OF_CELL);
                    dynamicHeightOfCell = Math.Min(dynamicHeightOfCell, CELL_DEFAULT_MIN_HEIGHT);
                    height = dynamicHeightOfCell;
                    break;
                // Compact gives the smallest fixed height. Roomy and any unknown category give the
                // tallest, 60.
                case DisplayDensityCategory.Compact:
                    height = CELL_DEFAULT_MIN_HEIGHT_OF_CELL;
                    break;
                case DisplayDensityCategory.Cozy:
                    height = CELL_COZY_MIN_HEIGHT_OF_CELL;
                    break;
                case DisplayDensityCategory.Roomy:
                default:
                    height = CELL_DEFAULT_MIN_HEIGHT;
                    break;
            }
            
            //Set the height of the cell to the largest value of the min height of the cell or the calculated height.
            return Math.Max(height, minHeightOfCell);
        }

        /// <summary>
        /// ConvertBack is not implemented since we do not expect to convert back to a string
        /// </summary>
        /// <param name="value">Value to convert back</param>
        /// <param name="targetTypes">Target Types</param>
        /// <param name="parameter">Parameter to use when converting back</param>
        /// <param name="culture">Culture to use for convert back</param>
        /// <returns>Throws NotImplementedException</returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
