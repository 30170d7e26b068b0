/*
 * Draws thin grey vertical rectangles onto a background Canvas as dividers. One is placed at the x
 * position of each element except the first and except sliders, centred vertically within the
 * arranged height.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Collections.Generic;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    // Static Helpers Class
    internal static class DynamicDividers
    {
        private const int DIVIDER_HEIGHT = 15;
        private const int DIVIDER_WIDTH = 1;
        private static readonly SolidColorBrush DIVIDER_COLOR = new SolidColorBrush(Colors.DimGray);

        /// <summary>
        /// Each key in elements is used as the left x coordinate of a divider. The first entry is
        /// removed from the caller's own SortedList, so the list is one shorter after the call.
        /// With a height of 45, dividerTop = (45 - 15) / 2 = 15. An empty list leaves the canvas
        /// cleared and not arranged.
        /// </summary>
        internal static void AddDividersToBackground(Canvas background, Size arrangeBounds,
            SortedList<double, UIElement> elements)
            // List contains the container of the element and its order
        {
            ClearBackground(background);
            double dividerTop = (arrangeBounds.Height - DIVIDER_HEIGHT) / 2;
            if (elements.Count > 0)
            {
                elements.RemoveAt(0); // remove first slider since it doesn't need a divider to its left
                foreach (KeyValuePair<double, UIElement> item in elements)
                {
                    if (item.Value as VCustomSlider == null) // sliders have their own background
                    {
                        PlaceDivider(background, DIVIDER_HEIGHT, DIVIDER_WIDTH, item.Key, dividerTop);
                    }
                }
                background.Arrange(new Rect(0, 0, arrangeBounds.Width, arrangeBounds.Height));
            }

        }

        internal static void ClearBackground(Canvas background)
        {
            background.Children.Clear();
        }

        private static void PlaceDivider(Canvas background, double height, double width, double left, double top)
        {
            Rectangle rectangle = CreateDivider(height, width);
            background.Children.Add(rectangle);
            // Shifts the divider left by a quarter of its width, 0.25 for the 1-pixel width, so it
            // sits almost exactly on the given x.
            Canvas.SetLeft(rectangle, left - (width / 4));
            Canvas.SetTop(rectangle, top);
        }

        private static Rectangle CreateDivider(double height, double width)
        {
            // Create rectangle and set the parameters
            var dimensionsAndLocation = new Rectangle
            {
                Height = height,
                Width = width,
                Stroke = DIVIDER_COLOR,
                Fill = DIVIDER_COLOR,
                StrokeThickness = 1
            };
            return dimensionsAndLocation;
        }
    }
}
