/*
 * Turns a panel's width and height into a Rect in relative 0-1 units that covers 10 of the panel's
 * units in its bottom-right corner.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    #region Width To Viewport
    
    /// <summary>
    /// Used to convert 2 doubles values (panel width & panel height) to a rectangle for the tile visualization
    /// </summary>
    public class WidthToViewportSize : IMultiValueConverter
    {
        public object Convert(object[] value, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            if (value != null && ((value[0] is double) && (value[1] is double)))
            {
                double width = (double)value[0];
                double height = (double)value[1];

                // Example: width 200 gives 10/200 = 0.05, so the rect starts at x 0.95 and ends at
                // the right edge, 1.0.
                double widthPercent = 10/width;
                double heightPercent = 10/height; 

                Rect r = new Rect(1-widthPercent, 1-heightPercent, widthPercent, heightPercent);

                return r;
            }

            // If either input is not a double, the fallback covers the right 15% and bottom 30%.
            return new Rect(0.85, 0.7, 0.15, 0.3);
        }

        public object[] ConvertBack(object value, Type[] targetType, object param, System.Globalization.CultureInfo cul)
        {
            throw new NotSupportedException();
        }
    }
    #endregion
}
