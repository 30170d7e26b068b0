/*
 * A WPF panel whose measure pass and arrange pass are each chosen separately. A standard pattern
 * from the two enums wins; without one, a MeasureMe or ArrangeMe handler supplies the size;
 * without either, the base Panel logic runs. The standard patterns stack children from the panel's
 * top-left corner. The measure pass sets each child's DesiredSize, and the arrange pass reads it
 * to place each child or to collapse children that don't fit. The greedy variants place children
 * the same way but report the whole offered size instead of what the children used.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    public class CustomSizingPanel : Panel
    {
        public enum StandardMeasurePatterns
        {
            VerticalStackPanel,
            GreedyVerticalStackPanel
        }

        public enum StandardArrangePatterns
        {
            VerticalStackPanel,
            GreedyVerticalStackPanel,
            HorizontalStackPanel,
            GreedyHorizontalStackPanel
        }

        /// <summary>
        /// Null means no standard measuring pattern. Any non-null value takes precedence over a
        /// MeasureMe handler.
        /// </summary>
        private StandardMeasurePatterns? _MeasuringPattern = null;
        public StandardMeasurePatterns? MeasuringPattern
        {
            get { return _MeasuringPattern; }
            set { _MeasuringPattern = value; }
        }

        /// <summary>
        /// Receives the offered constraint and this panel, and returns the desired size. It is used
        /// only while MeasuringPattern is null. If several handlers are attached, the delegate
        /// returns the last handler's result.
        /// </summary>
        public event Func<Size, CustomSizingPanel, Size> MeasureMe;

        private StandardArrangePatterns? _ArrangingPattern = null;
        public StandardArrangePatterns? ArrangingPattern
        {
            get { return _ArrangingPattern; }
            set { _ArrangingPattern = value; }
        }

        public event Func<Size, CustomSizingPanel, Size> ArrangeMe;

        /// <summary>
        /// Exposes the base Panel measure so a MeasureMe handler can fall back to it, since
        /// base.MeasureOverride can only be called from inside the class.
        /// </summary>
        public Size DefaultMeasureOverride(Size constraint)
        {
            return base.MeasureOverride(constraint);
        }

        public Size DefaultArrangeOverride(Size finalSize)
        {
            return base.ArrangeOverride(finalSize);
        }

        protected override Size MeasureOverride(Size constraint)
        {
            if (MeasuringPattern == null && MeasureMe != null)
            {
                return MeasureMe(constraint, this);
            }
            else if (MeasuringPattern != null)
            {
                return UseStandardMeasuringLogic(constraint, this);
            }
            else
            {
                return base.MeasureOverride(constraint);
            }
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            if (ArrangingPattern == null && ArrangeMe != null)
            {
                return ArrangeMe(finalSize, this);
            }
            else if (ArrangingPattern != null)
            {
                return UseStandardArrangementLogic(finalSize, this);
            }
            else
            {
                return base.ArrangeOverride(finalSize);
            }
        }

        private static Size UseStandardMeasuringLogic(Size constraint, CustomSizingPanel panel)
        {
            Size returnSize = new Size(0, 0);
            if (panel.MeasuringPattern != null)
            {
                switch (panel.MeasuringPattern)
                {
                    case StandardMeasurePatterns.VerticalStackPanel:
                        returnSize = MeasureVerticalStackPanel(constraint, panel);
                        break;
                    case StandardMeasurePatterns.GreedyVerticalStackPanel:
                        returnSize = MeasureGreedyVerticalStackPanel(constraint, panel);
                        break;
                }
            }

            return returnSize;
        }

        private static Size UseStandardArrangementLogic(Size finalSize, CustomSizingPanel panel)
        {
            Size returnSize = new Size(0, 0);
            if (panel.ArrangingPattern != null)
            {
                switch (panel.ArrangingPattern)
                {
                    case StandardArrangePatterns.VerticalStackPanel:
                        returnSize = ArrangeVerticalStackPanel(finalSize, panel);
                        break;
                    case StandardArrangePatterns.GreedyVerticalStackPanel:
                        returnSize = ArrangeGreedyVerticalStackPanel(finalSize, panel);
                        break;
                    case StandardArrangePatterns.HorizontalStackPanel:
                        returnSize = ArrangeHorizontalStackPanel(finalSize, panel);
                        break;
                    case StandardArrangePatterns.GreedyHorizontalStackPanel:
                        returnSize = ArrangeGreedyHorizontalStackPanel(finalSize, panel);
                        break;
                }
            }

            return returnSize;
        }

        /// <summary>
        /// Each child gets the full width but only the height still left, so earlier children have
        /// first claim on vertical space. Example: with a constraint height of 100 and children
        /// desiring 30 and 50, the first child is offered 100 and the second 70, leaving 20; the
        /// panel asks for height 80 and the larger desired width. The remaining height is clamped
        /// at zero, so later children are offered 0 rather than a negative height. With an infinite
        /// constraint height, every child is offered infinity.
        /// </summary>
        private static Size MeasureVerticalStackPanel(Size constraint, CustomSizingPanel panel)
        {
            double maxWidth = 0.0;
            double totalHeightLeft = constraint.Height;
            double totalHeightUsed = 0.0;

            foreach (UIElement child in panel.Children)
            {
                child.Measure(new Size(constraint.Width, totalHeightLeft));
                totalHeightLeft = Math.Max(totalHeightLeft - child.DesiredSize.Height, 0.0);
                maxWidth = Math.Max(maxWidth, child.DesiredSize.Width);
                totalHeightUsed += child.DesiredSize.Height;
            }

            return new Size(maxWidth, totalHeightUsed);
        }

        /// <summary>
        /// The vertical measure runs only to set every child's DesiredSize for the arrange pass.
        /// Its total is discarded, and the value CapInfiniteSize gives for the constraint is
        /// returned instead.
        /// </summary>
        private static Size MeasureGreedyVerticalStackPanel(Size constraint, CustomSizingPanel panel)
        {
            MeasureVerticalStackPanel(constraint, panel);
            return MonitorUtilities.CapInfiniteSize(constraint);
        }

        private static Size ArrangeVerticalStackPanel(Size finalSize, CustomSizingPanel panel)
        {
            double totalHeightUsed = 0.0;
            double maxWidth = 0.0;

            foreach (UIElement child in panel.Children)
            {
                // A child is collapsed to an empty rect at the origin when XGreaterThanY holds for
                // its bottom edge against the final height, or for its width against the final
                // width. Collapsed children don't advance totalHeightUsed, so a later, shorter
                // child can still be placed right below the last child that fit.
                if (MonitorUtilities.XGreaterThanY(totalHeightUsed + child.DesiredSize.Height, finalSize.Height) ||
                    MonitorUtilities.XGreaterThanY(child.DesiredSize.Width, finalSize.Width))
                {
                    child.Arrange(new Rect(0, 0, 0, 0));
                }
                else
                {
                    // Placed children keep their desired width and are left-aligned at x 0.
                    child.Arrange(new Rect(
                        0,
                        totalHeightUsed,
                        child.DesiredSize.Width,
                        child.DesiredSize.Height));

                    totalHeightUsed += child.DesiredSize.Height;
                    maxWidth = Math.Max(maxWidth, child.DesiredSize.Width);
                }
            }

            return new Size(
                maxWidth,
                totalHeightUsed);
        }

        /// <summary>
        /// Children are placed exactly as in the plain vertical arrange, but the panel reports the
        /// full finalSize rather than the extent its children used.
        /// </summary>
        private static Size ArrangeGreedyVerticalStackPanel(Size finalSize, CustomSizingPanel panel)
        {
            ArrangeVerticalStackPanel(finalSize, panel);
            return finalSize;
        }

        private static Size ArrangeHorizontalStackPanel(Size finalSize, CustomSizingPanel panel)
        {
            double totalWidthUsed = 0.0;
            double maxHeight = 0.0;

            foreach (UIElement child in panel.Children)
            {
                if (MonitorUtilities.XGreaterThanY(totalWidthUsed + child.DesiredSize.Width, finalSize.Width) ||
                    MonitorUtilities.XGreaterThanY(child.DesiredSize.Height, finalSize.Height))
                {
                    child.Arrange(new Rect(0, 0, 0, 0));
                }
                else
                {
                    // Unlike the vertical arrange, each placed child is stretched to the panel's
                    // full height, and only its desired width is used.
                    child.Arrange(new Rect(
                        totalWidthUsed,
                        0,
                        child.DesiredSize.Width,
                        finalSize.Height));

                    totalWidthUsed += child.DesiredSize.Width;
                    maxHeight = Math.Max(maxHeight, child.DesiredSize.Height);
                }
            }

            // The reported height is the tallest desired height among the placed children, not
            // finalSize.Height, even though those children were arranged at full height.
            return new Size(
                totalWidthUsed,
                maxHeight);
        }

        /// <summary>
        /// Places children as the plain horizontal arrange does, then reports finalSize.
        /// </summary>
        private static Size ArrangeGreedyHorizontalStackPanel(Size finalSize, CustomSizingPanel panel)
        {
            ArrangeHorizontalStackPanel(finalSize, panel);
            return finalSize;
        }
    }
}
