/*
 * Lays its children out left to right in equal-width slots, dividing the width by the number of
 * children whose first visual child is visible. Measuring decides each child's width, and
 * arranging places every child with a non-zero desired width in the next slot. A child measured at
 * zero width therefore takes no slot and is arranged as an empty rectangle.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
namespace Epic.Clinical.ICU.ICUMonitor.MonitorView
{
    public class TabbedWidgetsPanel : Panel
    {
        protected override Size MeasureOverride(Size constraint)
        {
            if ((double.IsInfinity(constraint.Height)) || (double.IsInfinity(constraint.Width)))
            {
                // can't make too many assumptions in this case, return same as the
                // default Panel behavior
                return base.MeasureOverride(constraint);
            }

            foreach (UIElement element in this.InternalChildren)
            {
                element.Measure(constraint);
            }

            // Counted after each child has been measured once; with none counted, the panel asks
            // for no space.
            int visibleChildrens = VisibleChildrenCount();
            if (visibleChildrens == 0)
            {
                return base.MeasureOverride(new Size(0, 0));
            }

            // E.g. 400 wide with 4 visible gives 100 each; 300 wide with 4 gives 75, which is
            // under MIN_TAB_WIDTH, so every child is measured at zero width.
            double preferredTabWidth = constraint.Width / visibleChildrens;

            // If tab width would be less than recommended, remove the <<all>> as it is least important
            if (preferredTabWidth < MIN_TAB_WIDTH)
                preferredTabWidth = 0;

            foreach (UIElement element in this.InternalChildren)
            {
                element.Measure(new Size(preferredTabWidth, constraint.Height));
            }

            // The panel asks for the whole finite constraint whatever its children want.
            return constraint;
        }

        const double MIN_TAB_WIDTH = 85.0;

        protected override Size ArrangeOverride(Size finalSize)
        {
            if (VisibleChildrenCount() == 0)
            {
                return base.ArrangeOverride(new Size(0, 0));
            }

            // Uses the same division as measuring; slots start at 0 and step by this width, e.g.
            // 0, 100, 200 and 300.
            double preferredTabWidth = finalSize.Width / VisibleChildrenCount();

            double placedChildPosition = 0;

            foreach (UIElement element in this.InternalChildren)
            {
                if (element.DesiredSize.Width == 0)
                {
                    element.Arrange(new Rect(0, 0, 0, 0));
                }
                else
                {
                    element.Arrange(new Rect(placedChildPosition, 0, preferredTabWidth, finalSize.Height));
                    placedChildPosition += preferredTabWidth;
                }
            }

            return finalSize;
        }

        private int VisibleChildrenCount()
        {
            int visibleChildrens = 0;
            foreach (UIElement element in this.InternalChildren)
            {
                // A child that has no visual children yet is not counted.
                if (VisualTreeHelper.GetChildrenCount(element) > 0)
                {
                    UIElement child = VisualTreeHelper.GetChild(element, 0) as UIElement;
                    if ((child != null) && (child.Visibility == Visibility.Visible))
                        visibleChildrens++;
                }
            }
            return visibleChildrens;
        }
    }
}
