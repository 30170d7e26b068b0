using System;
using System.Windows;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    public static class DPIManager
    {
        /// <summary>
        /// Converts values in WPF units (1/96th of an Inch) to whole pixels
        /// </summary>
        public static int WPFUnitsToPixels(this double size)
        {
            int pixels = 0;
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
            {
                // DpiX of the screen device context. For example, at 144 DPI, 10 units give 15
                // pixels. The cast truncates toward zero.
                pixels = (int)(g.DpiX / 96 * size);
            }
            return pixels;
        }

        /// <summary>
        /// Converts values in whole pixels to WPF units (1/96th of an Inch) 
        /// </summary>
        public static double PixelsToWPFUnits(int size)
        {
            double units = 0;
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
            {

                // For example, at 144 DPI, 15 pixels give 10 units.
                units = 96 / g.DpiX * size;
            }
            return units;
        }

        /// <summary>
        /// Converts a Rectangle of coordinates in pixels to WPF units of Inches/96.
        /// </summary>
        /// <param name="left">X Coordinate of the Rectangle</param>
        /// <param name="top">Y Coordinate of the rectangle</param>
        /// <param name="width">Width of rectangle</param>
        /// <param name="height">Height of rectangle</param>
        /// <returns>A WPF rectangle that represents your area WPFUnits</returns>
        public static Rect PixelsToWPFUnitRect(double left, double top, double width, double height)
        {
            // Each coordinate is truncated to whole pixels before conversion, so fractional pixel
            // input is lost.
            double wpfLeft = PixelsToWPFUnits((int)left);
            double wpfTop = PixelsToWPFUnits((int)top);
            double wpfWidth = PixelsToWPFUnits((int)width);
            double wpfHeight = PixelsToWPFUnits((int)height);

            Rect wpfRect = new Rect(wpfLeft, wpfTop, wpfWidth, wpfHeight);
            return wpfRect;
        }

    }
}
