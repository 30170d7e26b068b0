using Epic.Clinical.ICU.ICUMonitor.Utilities;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Epic.Clinical.ICU.ICUMonitor.MonitorView
{
    /// <summary>
    /// This panel arranges widgets in a single column. It is based on 
    /// StackPanel, but also uses MaxHeightPercent and MinWidgetHeight
    /// attached properties to figure out how much space each child
    /// should get.
    /// </summary>
    public class ColumnPanel : Panel
    {
        #region Class Declarations
        /// <summary>
        /// This class keeps track of a widget's size during measurement
        /// </summary>
        private class WidgetMeasureHelper
        {
            /// <summary>
            /// The container for the widget in the column
            /// </summary>
            public FrameworkElement WidgetContainer { get; set; }

            /// <summary>
            /// The maxmimum height as a percentage of the total column height
            /// </summary>
            public double MaxHeight { get; set; }

            /// <summary>
            /// The allocated height as a percentage of the total column height
            /// </summary>
            public double AllocatedHeight { get; set; }

            /// <summary>
            /// The desired height as a percentage of the total column height
            /// </summary>
            public double DesiredHeight { get; set; }

            /// <summary>
            /// A predicate that returns true if the widget properties meet some criteria,
            /// faslse if not.  This doesn't actually get called during this method though.
            /// Using this a predicate allows the developer to define how the
            /// height is allocated - do a max height pass first or a desired height pass
            /// first, etc.  It just needs to take the widget as an argument and return a
            /// true or false value.
            /// 
            /// Sample Criteria Predicate
            /// private static bool FirstHeightAllocationPassCriteria(WidgetMeasureHelper widget)
            /// {
            ///     return widget.DesiredHeight > widget.AllocatedHeight
            ///         && widget.MaxHeight > widget.AllocatedHeight;
            /// }
            /// </summary>
            public static Predicate<WidgetMeasureHelper> Criteria { get; set; }

            /// <summary>
            /// A method that returns a double representing some height stat for the 
            /// widget.  This value is compared to the AllocatedHeight to determine 
            /// if the widget has had it's height space allocated.
            /// 
            /// Sample Restrictor Method
            /// private static double FirstHeightAllocationPassRestrictor(WidgetMeasureHelper widget)
            /// {
            ///     return Math.Min(widget.DesiredHeight, widget.MaxHeight);
            /// }
            /// </summary>
            public static Func<WidgetMeasureHelper, double> Restrictor { get; set; }
        }

        /// <summary>
        /// This class keeps track of a widget's size during arrangemet
        /// </summary>
        private class WidgetArrangeHelper
        {
            /// <summary>
            /// The zero-indexed position of the widget in a column
            /// 
            /// Example: The first widget has an index of zero
            /// </summary>
            public int Index { get; set; }

            /// <summary>
            /// The allocated height as a percentage of the total column height
            /// </summary>
            public double AllocatedHeight { get; set; }

            /// <summary>
            /// The container for the widget in the column
            /// </summary>
            public UIElement WidgetContainer { get; set; }
        }
        #endregion //Class Declarations

        #region Constructors
        /// <summary>
        /// Registers for the resize event that child widgets raise, so any descendant widget can
        /// force this column to be measured again.
        /// </summary>
        public ColumnPanel()
            : base()
        {
            AddHandler(Widget.RequestMonitorColumnResizeEvent, new RoutedEventHandler(OnRequestResize));
        }

        /// <summary>
        /// Removes the same handler that the constructor registered.
        /// </summary>
        ~ColumnPanel()
        {
            RemoveHandler(Widget.RequestMonitorColumnResizeEvent, new RoutedEventHandler(OnRequestResize));
        }
        #endregion //Constructors

        #region Event Handlers
        private void OnRequestResize(object sender, RoutedEventArgs args)
        {
            // A child wants to resize - we need to redo measure
            InvalidateMeasure();
            // Marking the event handled stops it at the nearest column, so an enclosing
            // ColumnPanel does not also re-measure.
            args.Handled = true;
        }
        #endregion //Event Handlers

        #region Overrides
        protected override System.Windows.Size MeasureOverride(Size constraint)
        {
            // With an unbounded width or height, the size falls back to the base Panel measure.
            // That measure returns zero, so an unbounded dimension ends at the early return below.
            double columnWidth = double.IsInfinity(constraint.Width) ? base.MeasureOverride(constraint).Width : constraint.Width;
            double columnHeight = double.IsInfinity(constraint.Height) ? base.MeasureOverride(constraint).Height : constraint.Height;

            // If there are no children or height or width is empty don't proceed - just return the size
            if (InternalChildren.Count == 0 || columnHeight.XEqualsY(0) || columnWidth.XEqualsY(0))
            {
                // With no children, or a zero width or height, the widgets are not measured here
                // at all.
                return new System.Windows.Size(columnWidth, columnHeight);
            }

            // Determine the total amount of Height that has been used by children that define a Min Height - compute total available height
            double totalAvailableHeight = 0;
            // From here on, every height is a fraction of the column height in the range 0 to 1.
            // totalAvailableHeight is the share still unassigned after the setup pass.
            List<WidgetMeasureHelper> widgets = SetupWidgetMeasurePass(constraint, columnHeight, out totalAvailableHeight);
        
            // Allocate Height to each widget
            AllocateHeightsToWidgets(widgets, ref totalAvailableHeight);

            // If all of the available height has been allocated
            if(totalAvailableHeight.XEqualsY(0))
            {
                // Now that we have the necessary heights for each widget, 
                // go back and measure each widget one last time to account
                // for the new allocated height of each widget
                FinalizeWidgetMeasurements(constraint, columnHeight, widgets);
            }
   
            return new System.Windows.Size(columnWidth, columnHeight);
        }

        /// <summary>
        /// This method is used after the final pass of height allocation
        /// to finalize space allocation.  It handles leftover space
        /// if any widgets resized smaller, and remeasures widgets
        /// that resized.
        /// </summary>
        private void FinalizeWidgetMeasurements(Size constraint, double columnHeight, List<WidgetMeasureHelper> widgets)
        {
            double unusedAllocatedHeight = 0.0d;
            // Removals happen on the copy so the enumeration of widgets is not disturbed. The copy
            // ends up holding the widgets that may still need another measure.
            List<WidgetMeasureHelper> widgetsCopy = new List<WidgetMeasureHelper>(widgets);
            foreach (WidgetMeasureHelper widget in widgets)
            {
                double allocatedHeight = widget.AllocatedHeight * columnHeight;
                // If the allocated height & desired height for the widget don't match, 
                // something else wanted less height than the ColumnPanel wanted to give it
                if (!widget.DesiredHeight.XEqualsY(widget.AllocatedHeight))
                {
                    // Measures the widget at its allocated pixel height, to see whether it
                    // actually uses all of that height.
                    widget.WidgetContainer.Measure(new Size(constraint.Width, allocatedHeight));
                    // Add any unnecesary height back to try redistributing it
                    if (widget.WidgetContainer.DesiredSize.Height.XLessThanY(allocatedHeight))
                    {
                        // The shrunk widget is removed before redistributing, so it is not handed
                        // back its own surplus.
                        widgetsCopy.Remove(widget);
                        // The surplus is turned back into a fraction. For example, allocated .40
                        // of a 500 px column is 200 px; if the widget now desires 150 px, .40 -
                        // .30 = .10 returns to the pool.
                        unusedAllocatedHeight += widget.AllocatedHeight - (widget.WidgetContainer.DesiredSize.Height / columnHeight);
                        // Redistribution runs both allocation passes over the remaining widgets.
                        // Any part the pool cannot place stays in unusedAllocatedHeight and is
                        // offered again when the next shrunk widget is found.
                        AllocateHeightsToWidgets(widgetsCopy, ref unusedAllocatedHeight);
                    }
                }
                else
                {
                    // The widget has already had it's needed height allocated
                    widgetsCopy.Remove(widget);
                }
            }

            // The second loop re-measures only the widgets whose last measured height differs from
            // their final allocation.
            foreach(WidgetMeasureHelper widget in widgetsCopy)
            {
                double allocatedHeight = widget.AllocatedHeight * columnHeight;
                // if the desired height isn't what is allocated 
                if (!widget.WidgetContainer.DesiredSize.Height.XEqualsY(allocatedHeight))
                {
                    // Max height is allocated
                    if (!widget.DesiredHeight.XEqualsY(widget.AllocatedHeight))
                    {
                        // A widget that is held below its desired height is measured at the
                        // allocated height, so it lays itself out within that limit.
                        widget.WidgetContainer.Measure(new Size(constraint.Width, allocatedHeight));
                    }
                    // Desired height is allocated
                    else
                    {
                        // A widget that got its full desired share is measured again at the full
                        // constraint. Its content may have changed its desired size since setup.
                        widget.WidgetContainer.Measure(constraint);
                        // The widget has changed height, so now it needs to try
                        // to fit in it's new alloted height
                        if (!widget.WidgetContainer.DesiredSize.Height.XEqualsY(widget.DesiredHeight))
                        {
                            // If the desired height moved, the widget is measured once more at its
                            // allocated pixel height.
                            widget.WidgetContainer.Measure(new Size(constraint.Width, allocatedHeight));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method takes care of height allocations in two passes. 
        /// 
        /// The first pass gives each widget that exceeds it's MaxHeight 
        /// a chance to try to fit within their maxheight.
        /// 
        /// The second pass gives each widget that couldn't fit within 
        /// their maxheight a chance to fit within their desired height.
        /// </summary>
        private void AllocateHeightsToWidgets(List<WidgetMeasureHelper> widgets, ref double availableHeight)
        {
            // Criteria and Restrictor are static, so every ColumnPanel shares them. They must be
            // set right before each pass, and the max-height pass must run before the
            // desired-height pass.
            WidgetMeasureHelper.Criteria = FirstHeightAllocationPassCriteria;
            WidgetMeasureHelper.Restrictor = FirstHeightAllocationPassRestrictor;
            AssignUnallocatedHeightToWidgets(widgets, ref availableHeight);

            // The second pass ignores MaxHeight, so any share left over after every widget reached
            // its cap can carry widgets up to their desired height.
            WidgetMeasureHelper.Criteria = SecondHeightAllocationPassCriteria;
            WidgetMeasureHelper.Restrictor = SecondHeightAllocationPassRestrictor;
            AssignUnallocatedHeightToWidgets(widgets, ref availableHeight);
        }

        /// <summary>
        /// This method sets up the members of the widget measurement container
        /// </summary>
        private List<WidgetMeasureHelper> SetupWidgetMeasurePass(Size constraint, double columnHeight, out double availableHeight)
        {
            List<WidgetMeasureHelper> widgets = new List<WidgetMeasureHelper>();
            // availableHeight gathers the share left over by widgets that want less than the
            // average share. When every child has a minimum, it takes the whole remaining share
            // instead.
            availableHeight = 0;
    
            double totalUsedHeight = 0;
            List<WidgetMeasureHelper> minHeightWidgets = new List<WidgetMeasureHelper>();
            
            //Sets up the MinHeightWidgets list and total used height
            for (int i = 0; i < this.InternalChildren.Count; i++)
            {
                FrameworkElement widgetContainer = this.InternalChildren[i] as FrameworkElement;
                if(widgetContainer == null)
                {
                    // Stops at the first child that is not a FrameworkElement. Any children after
                    // it get no minimum height.
                    break;
                }
             
                double minHeight = 0;
                if (widgetContainer.DataContext != null && widgetContainer.DataContext is DependencyObject)
                {
                    // MinWidgetHeight is stored in pixels on the container's DataContext, not on
                    // the container itself. Dividing by the column height turns it into a
                    // fraction, for example 150 px / 500 px = .30.
                    minHeight = Layout.GetMinWidgetHeight(widgetContainer.DataContext as DependencyObject) / columnHeight;
                }

                //create the lists we need
                if(minHeight.XGreaterThanY(0))
                {
                    WidgetMeasureHelper widget = new WidgetMeasureHelper();
                    widget.WidgetContainer = widgetContainer;
                    //adjust the minheight so we don't take more than 80% of the column
                    if ((totalUsedHeight + minHeight).XLessThanOrEqualToY(.80))
                    {
                        widget.AllocatedHeight = minHeight;
                        totalUsedHeight += minHeight;
                    }
                    else
                    {
                        widget.AllocatedHeight = .80 - totalUsedHeight;
                        totalUsedHeight = .80;
                    }
                  
                    // A widget whose minimum arrives after the 80% cap is used up gets 0. It is
                    // then treated like a widget with no minimum.
                    if (widget.AllocatedHeight.XGreaterThanY(0))
                    {
                        minHeightWidgets.Add(widget);
                    }
                }
            }

            double averageUnallocatedHeight = 0;
            if (this.InternalChildren.Count > minHeightWidgets.Count)
            {
                // The share left after minimums is split evenly among the widgets without a
                // minimum. For example, 4 children with one minimum of .30 give (1 - .30) / 3 =
                // .2333 each.
                averageUnallocatedHeight = (1 - totalUsedHeight) / (this.InternalChildren.Count - minHeightWidgets.Count);
            }
            else
            { 
                // When every child has a minimum, there is no average share, and the rest of the
                // column goes straight to the pool.
                availableHeight = 1 - totalUsedHeight;
            }

            for (int i = 0; i < this.InternalChildren.Count; i++)
            {
                FrameworkElement widget = this.InternalChildren[i] as FrameworkElement;
             
                if (widget == null)
                {
                    // This mirrors the break above, so the helper list covers the same leading
                    // children as the minimum pass.
                    break;
                }

                WidgetMeasureHelper widgetContainer = null;
                foreach (WidgetMeasureHelper widgetWithMin in minHeightWidgets)
                {
                    if (widgetWithMin.WidgetContainer == widget)
                    {
                        widgetContainer = widgetWithMin;
                        break;
                    }
                }

                //if this widget wasn't in the MinHeightWidgets list then create the widget container
                if (widgetContainer == null)
                {
                    widgetContainer = new WidgetMeasureHelper();
                    widgetContainer.WidgetContainer = widget;
                }
 
                // Measures at the full constraint so DesiredSize reflects how much height the
                // widget would take without limits.
                widgetContainer.WidgetContainer.Measure(constraint);

                //Calculate the max we can have
                double maxHeightPercent = 0;
                if (widgetContainer.WidgetContainer.DataContext != null && widgetContainer.WidgetContainer.DataContext is DependencyObject)
                {
                    // MaxHeightPercent is an integer percent, so 50 becomes .50.
                    maxHeightPercent = Layout.GetMaxHeightPercent(widgetContainer.WidgetContainer.DataContext as DependencyObject) / 100.0d;
                }

                //If we didn't get a max, then set it to the maximum of the column
                if(maxHeightPercent.XEqualsY(0))
                {
                    maxHeightPercent = 1.0d;
                }

                widgetContainer.MaxHeight = maxHeightPercent;
                // For example, a 120 px desired size in a 400 px column gives .30.
                widgetContainer.DesiredHeight = widgetContainer.WidgetContainer.DesiredSize.Height / columnHeight;

                //If we didn't already allocate height then give this widget equal space
                if (widgetContainer.AllocatedHeight.XEqualsY(0))
                {
                    //Save off what we are taking, so we can remove it from totalAvailableHeight
                    widgetContainer.AllocatedHeight = Math.Max(0, Math.Min(widgetContainer.MaxHeight, Math.Min(widgetContainer.DesiredHeight, averageUnallocatedHeight)));
                    // The part of the average share this widget does not take returns to the pool.
                    // For example, an average of .25 and a desired height of .10 put .15 back.
                    availableHeight = availableHeight + (averageUnallocatedHeight - widgetContainer.AllocatedHeight);
                }

                    widgets.Add(widgetContainer);
            }

            return widgets;
        }

        /// <summary>
        /// A Restrictor method for the height allocation algorithm.  This
        /// function determines how large it's AllocatedHeight can become.
        /// 
        /// This version is used in the second pass of height allocation 
        /// and returns the desired height of the widget, which overrides the
        /// max height in the first pass to give every widget a chance to 
        /// get their full desired height, so long as there is space to support
        /// this.
        /// </summary>
        private static double SecondHeightAllocationPassRestrictor(WidgetMeasureHelper widget)
        {
            // Lets a widget grow past its MaxHeight, up to its desired height.
            return widget.DesiredHeight;
        }

        /// <summary>
        /// A Restrictor method for the height allocation algorithm.  This
        /// function determines how large it's AllocatedHeight can become.
        /// 
        /// This version is the first pass of height allocation 
        /// and returns the smaller amount of the widgets desired 
        /// and max height, to figure out the largest height a user wants
        /// for a particular widget.
        /// </summary>
        private static double FirstHeightAllocationPassRestrictor(WidgetMeasureHelper widget)
        {
            // The cap for the first pass is the smaller of the desired height and the max height.
            // For example, desired .60 and max .40 cap the widget at .40.
            return Math.Min(widget.DesiredHeight, widget.MaxHeight);
        }

        /// <summary>
        /// A Criteria method for the height allocation algorithm. This
        /// function defines whether the widget has a useable amount
        /// of height left that it can still take.
        /// 
        /// A widget WILL be allocated additional height in the allocation
        /// algorithm ONLY IF this method returns TRUE.
        /// 
        /// This verisons is for the second pass of height allocation and
        /// determines if the widget still has some desired height left to take
        /// </summary>
        private static bool SecondHeightAllocationPassCriteria(WidgetMeasureHelper widget)
        {
            return widget.DesiredHeight.XGreaterThanY(widget.AllocatedHeight);
        }

        /// <summary>
        /// A Criteria method for the height allocation algorithm. This
        /// function defines whether the widget has a useable amount
        /// of height left that it can still take.
        /// 
        /// A widget WILL be allocated additional height in the allocation
        /// algorithm ONLY IF this method returns TRUE.
        /// 
        /// This verisons is for the first pass of height allocation and
        /// determines if the widget still has room to reach it's max height
        /// and some additional desired height to take
        /// </summary>
        private static bool FirstHeightAllocationPassCriteria(WidgetMeasureHelper widget)
        {
            // Eligible only while the widget is below both its desired height and its MaxHeight.
            return SecondHeightAllocationPassCriteria(widget) && widget.MaxHeight.XGreaterThanY(widget.AllocatedHeight);
        }

        /// <summary>
        /// Repeatedly splits the pool evenly among the eligible widgets. A widget that hits its
        /// Restrictor cap takes only what fits, and the rest is split again on the next round.
        /// Example: a pool of .30 and two widgets with room for .05 and 1.0 give an increment of
        /// .15. The first takes .05, the second takes .15, and the remaining .10 goes to the second
        /// on the next round.
        /// </summary>
        private void AssignUnallocatedHeightToWidgets(List<WidgetMeasureHelper> widgets, ref double availableHeight)
        {
            // Loop as long as there is unallocated height and eligible widgets
            for (List<WidgetMeasureHelper> unallocatedWidgets = widgets.FindAll(WidgetMeasureHelper.Criteria);
                unallocatedWidgets.Count > 0;
                unallocatedWidgets = widgets.FindAll(WidgetMeasureHelper.Criteria))
            {
                // Check if we have any more space to allocate otherwise we're done
                if (availableHeight.XEqualsY(0))
                {
                    // The loop ends once the pool is used up, even if widgets are still eligible.
                    break;
                }
    
                // Add the unallocated available height equally between widgets
                double allocantionIncrement = availableHeight / unallocatedWidgets.Count;
                foreach (WidgetMeasureHelper widget in unallocatedWidgets)
                {
                    double maxAllocation = WidgetMeasureHelper.Restrictor.Invoke(widget);
                    if ((widget.AllocatedHeight + allocantionIncrement).XLessThanY(maxAllocation))
                    {
                        availableHeight -= allocantionIncrement;
                        widget.AllocatedHeight += allocantionIncrement;
                    }
                    // Figure out how much we updated and update the available height
                    else
                    {
                        availableHeight -= (maxAllocation - widget.AllocatedHeight);
                        widget.AllocatedHeight = maxAllocation;
                    }
                }
            }
        }

        protected override System.Windows.Size ArrangeOverride(Size arrangeSize)
        {
            int index = 0;
            double totalUsedHeight = 0;

            // Arrangement works in pixels, starting from each child's measured DesiredSize rather
            // than from the fractions computed in measure.
            List<WidgetArrangeHelper> widgets = SetupWidgetArrangePass(out totalUsedHeight);
            // This is the pixel height left over once every child has its desired height. It may
            // be negative, in which case no extra height is handed out.
            double totalAvailableHeight = arrangeSize.Height - totalUsedHeight;

            // Sort Widgets by their height 
            widgets.Sort(CompareWidgetByHeightAscending);

            int itemsNotUsed = 0;
            // index points at the next taller widget, and widgets[index - 1] is the top of the
            // group being raised. Zero-height widgets sort first and are counted in itemsNotUsed,
            // so they are never raised. Example: heights 0, 100 and 200 with 150 px free. The 0 is
            // skipped, then 100 is raised to 200 at a cost of 100, which leaves 50.
            while (++index < widgets.Count && totalAvailableHeight.XGreaterThanY(0))
            {
                // Skip widgets with 0 height
                if(widgets[index - 1].AllocatedHeight.XEqualsY(0))
                {
                    itemsNotUsed++;
                }
                else
                {
                    double currentWidgetHeight = widgets[index - 1].AllocatedHeight;
                    double nextWidgetHeight = widgets[index].AllocatedHeight;
                    // Find the difference in height between these 2 widgets - to determine the amount of height we need to reduce 
                    double totalDifferenceInHeight = (nextWidgetHeight - currentWidgetHeight) * (index - itemsNotUsed);

                    // See if we have enough available space to equal widgets heights to the column with next widget up
                    if (totalDifferenceInHeight.XGreaterThanY(totalAvailableHeight))
                    {
                        // We don't have enough space, so
                        // find out how much we can distribute evenly between each of those widgets
                        double evenSplit = totalAvailableHeight / (index - itemsNotUsed); 
                        for (int i = itemsNotUsed; i < index; i++)
                        {
                            widgets[i].AllocatedHeight += evenSplit;
                        }
                        totalAvailableHeight = 0;
                    }
                    // We have enough space to increment each widget to the next widget height
                    else
                    {
                        for (int i = itemsNotUsed; i < index; i++)
                        {
                            widgets[i].AllocatedHeight = nextWidgetHeight;
                        }
                        totalAvailableHeight -= totalDifferenceInHeight;
                    }
                }
            }

            // If we still have space, divide the overall arrange space between the widgets
            if (totalAvailableHeight.XGreaterThanY(0))
            {
                // instead of adding to internal height, we can simply divide greater arrange height, since size is likely similar
                double allocatedHeightPerWidget = 0;
                // If height is still free after levelling, each non-empty widget gets an equal
                // part of the whole arrange height, not of the remainder. In the example, 2
                // widgets in a 450 px panel get 225 px each.
                if (itemsNotUsed != index)
                {
                    allocatedHeightPerWidget = arrangeSize.Height / (index - itemsNotUsed);
                }

                // Make sure all hidden widgets stay hidden
                foreach(WidgetArrangeHelper widget in widgets)
                {
                    // Widgets arranged at 0 height stay collapsed.
                    if (widget.AllocatedHeight != 0)
                    {
                        widget.AllocatedHeight = allocatedHeightPerWidget;
                    }
                }
            }

            // Now arrange widgets back in the column order
            widgets.Sort(CompareWidgetByIndexAscending);
            double totalTop = 0;
            foreach (WidgetArrangeHelper arrangeManager in widgets)
            {
                // Each widget spans the full width and is stacked directly below the previous one.
                arrangeManager.WidgetContainer.Arrange(new Rect(0, totalTop, arrangeSize.Width, arrangeManager.AllocatedHeight));
                totalTop += arrangeManager.AllocatedHeight;
            }

            return arrangeSize;
        }

        private List<WidgetArrangeHelper> SetupWidgetArrangePass(out double totalUsedHeight)
        {
            List<WidgetArrangeHelper> widgets = new List<WidgetArrangeHelper>();
            totalUsedHeight = 0;

        
            for (int i = 0; i < this.InternalChildren.Count; i++)
            {
                
                WidgetArrangeHelper helper = new WidgetArrangeHelper();
                helper.Index = i;
                // DesiredSize is in pixels and comes from the last measure pass.
                helper.AllocatedHeight = this.InternalChildren[i].DesiredSize.Height;
                helper.WidgetContainer = this.InternalChildren[i];
                widgets.Add(helper);
                totalUsedHeight += helper.AllocatedHeight;
            }
            return widgets;
        }
        #endregion //Overrides

        #region Comparisons

        /// <summary>
        /// This method is used by a List's Sort method to compare two widgets.
        /// When sorted with this comparison method, the list of widgets is sorted by
        /// column index, from smallest to largest.
        /// </summary>
        private int CompareWidgetByIndexAscending(WidgetArrangeHelper first, WidgetArrangeHelper second)
        {
            //throw an exception if one of the values is null
            if (first == null || second == null)
            {
                // Sort calls this with list entries. A null entry throws instead of being ordered.
                throw new Exception("Comparison error with WidgetArrangeHelper");
            }
            if (first.Index < second.Index)
            {
                return -1;
            }
            else if (first.Index == second.Index)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// This method is used by a List's Sort method to compare two widgets.
        /// When sorted with this comparison method, the list of widgets is sorted by
        /// allocated height, from smallest to largest.
        /// </summary>
        private int CompareWidgetByHeightAscending(WidgetArrangeHelper first, WidgetArrangeHelper second)
        {
            //throw an exception if one of the values is null
            if (first == null || second == null)
            {
                throw new Exception("Comparison error with WidgetArrangeHelper");
            }
            // Heights that compare as equal keep no stable order, because List.Sort is not a
            // stable sort.
            if (first.AllocatedHeight.XLessThanY(second.AllocatedHeight))
            {
                return -1;
            }
            else if (first.AllocatedHeight.XEqualsY(second.AllocatedHeight))
            {
                return 0;
            }
            return 1;
        }
        #endregion
    }
}
