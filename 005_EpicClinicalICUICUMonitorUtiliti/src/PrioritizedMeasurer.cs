using System;
using System.Windows;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    using static System.Math;
    using static MonitorUtilities;

    public class PrioritizedMeasurer
    {
        /// <summary>
        /// Attached properties read on each element by the measure passes below.
        /// </summary>
        public static DependencyProperty IsGreedyProperty = DependencyProperty.RegisterAttached("IsGreedy", typeof(bool), typeof(PrioritizedMeasurer),
            new FrameworkPropertyMetadata(false));
        /// <summary>
        /// -1 default: an element opts in to greed only with IsGreedy true and a positive minimum
        /// width.
        /// </summary>
        public static DependencyProperty GreedyMinWidthProperty = DependencyProperty.RegisterAttached("GreedyMinWidth", typeof(double), typeof(PrioritizedMeasurer),
            new FrameworkPropertyMetadata(-1.0));

        // Sugar for the caller of this class.
        public static void SetIsGreedy(DependencyObject target, bool value)
        {
            target.SetValue(IsGreedyProperty, value);
        }

        public static bool GetIsGreedy(DependencyObject target)
        {
            return (bool)target.GetValue(IsGreedyProperty);
        }

        public static void SetGreedyMinWidth(DependencyObject target, double value)
        {
            target.SetValue(GreedyMinWidthProperty, value);
        }

        public static double GetGreedyMinWidth(DependencyObject target)
        {
            return (double)target.GetValue(GreedyMinWidthProperty);
        }

        private class PrioritizedMeasureData
        {
            public Size OriginalConstraint;

            // number of children that wanted to expand to greedy sizing.
            public double NumGreedyChildren;
            // number of children that were visible in the layout.
            public double NumVisibleChildren;
            // additional width given to each greedy child.
            public double AmountPerChild;

            public PrioritizedMeasureData(Size originalConstraint)
            {
                OriginalConstraint = originalConstraint;
            }
        }

        public void PrioritizedHorizontalMeasure(Size constraint, bool shouldBeGreedy, params FrameworkElement[] elements)
        {
            PrioritizedMeasureData data = new PrioritizedMeasureData(constraint);

            // We need to iterate through the children to try to get their desired size.
            // We normally call measure for a second time (in order to follow WPF logic), but this doesn't matter for the controls we have measured.
            // We also keep track of the greedy children and the infinitely many shaped elements in this round of measure.
            double amountLeft = MeasureElementsWithoutGreed(elements, data);

            // Go through the right most children and allow them to consume additional space up to their 
            // max width.
            if (shouldBeGreedy && data.NumGreedyChildren > 0 && amountLeft > 0)
            {
                // Spare width is split evenly and floored to whole units. Example: 25 left over 2
                // greedy children gives 12 each, leaving 1 unused.
                data.AmountPerChild = Floor( amountLeft / data.NumGreedyChildren );
                ExpandGreedyChildren(elements, data);
            }
        }

        private void ExpandGreedyChildren(FrameworkElement[] elements, PrioritizedMeasureData data)
        {
            // Now we've measured the elements that can do their own thing, allow the second set of measures and expand the greedy elements proportionally.
            foreach (FrameworkElement element in elements)
            {
                // This signifies that the element was a child of a larger grid; when the visibility of an element causes the space to not fit (like an overflow), ignore it.
                if (element.DesiredSize.Width <= 0)
                    continue;

                var isGreedy = GetIsGreedy(element);
                var minimumWidth = GetGreedyMinWidth(element);

                // Same opt-in test as the first pass, written as the negation of minimumWidth <=
                // 0.
                bool shouldExpand = isGreedy && !(minimumWidth <= 0);
                if (shouldExpand)
                {
                    // Only measure once here.  We are just allocating the space to each element.
                    // Don't measure a second time, because we don't know if we are going to re-measure each child or not
                    // which would cause size misalignment.
                    element.Measure(new Size(minimumWidth + data.AmountPerChild, data.OriginalConstraint.Height));
                }
            }
        }

        private double MeasureElementsWithoutGreed(FrameworkElement[] elements, PrioritizedMeasureData data)
        {
            double amountLeft = data.OriginalConstraint.Width;

            foreach (FrameworkElement element in elements)
            {
                // Opt in to greedy renderer if asked to by caller.
                var isGreedy = GetIsGreedy(element);

                var minimumWidth = GetGreedyMinWidth(element);

                Size givenSize;
                // Greedy elements get their minimum width first; the rest get unlimited width and
                // take their natural size.
                bool wantsToBeGreedy = isGreedy && minimumWidth > 0;

                if (wantsToBeGreedy)
                {
                    // We only need one pass through for children that can be greedy because they only need one pass through WPF Layout.
                    givenSize = new Size(minimumWidth, data.OriginalConstraint.Height);
                }
                else
                {
                    // Since we are only allocating children at this point, only measure it once.  We measure it exactly twice in a second pass in ExpandGreedyChildren.
                    givenSize = new Size(Double.PositiveInfinity, data.OriginalConstraint.Height);
                }

                element.Measure(givenSize);

                // children that don't fit aren't visible in the end layout, so don't keep track of them as children allocated.
                if (element.Visibility != System.Windows.Visibility.Visible || XGreaterThanY( element.DesiredSize.Width, amountLeft ))
                {
                    element.Measure( new Size( 0, 0 ) ); // We want to show an empty string, but don't want to keep track of the child as visible.
                }
                else
                {
                    data.NumVisibleChildren++;
                    if (wantsToBeGreedy)
                        data.NumGreedyChildren++;
                }

                // Zero-measured elements subtract nothing, so later smaller ones may still fit.
                amountLeft -= element.DesiredSize.Width;
            }

            return amountLeft;
        }
        
    }
}
