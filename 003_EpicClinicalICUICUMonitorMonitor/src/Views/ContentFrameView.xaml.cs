/*
 * Code-behind for a content frame that passes arrangement button clicks to its
 * ContentFrameViewModel, runs the inherited CleanUp when it unloads, and can force a fresh layout
 * of its content. The view model is found only through DataContext, so the click handler does
 * nothing until one is set.
 */
using System.Diagnostics.CodeAnalysis;
using Epic.Clinical.ICU.ICUMonitor.MonitorView.ViewModels;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls;
using System.Windows;
using System.Windows.Controls;

namespace Epic.Clinical.ICU.ICUMonitor.MonitorView.Views
{
    /// <summary>
    /// Interaction logic for ContentFrameView.xaml
    /// </summary>
    public partial class ContentFrameView : BaseContentFrameView
    {
        public ContentFrameView()
        {
            InitializeComponent();
        }

        private void Frame_Unloaded(object sender, RoutedEventArgs e)
        {
            // Unloading goes through the public FrameCleanUp rather than straight to CleanUp, so
            // outside callers get the same teardown.
            FrameCleanUp();
        }

        public override void FrameCleanUp()
        {
            CleanUp();
        }

        /// <summary>
        /// Clicking on an arrangement button applies that arrangement footprint
        /// to the current content frame.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA1801:RemoveUnusedParameters", MessageId = "e", Justification = "This is an event handler")]
        private void ArrangementButton_Click(object sender, RoutedEventArgs e)
        {
            var viewModel = DataContext as ContentFrameViewModel;            
            var button = sender as Button;
            // A click that arrives before DataContext is set, or that comes from a sender that is
            // not a Button, is ignored.
            if (null == button || null == viewModel)
            {
                return;
            }

            // Each arrangement button carries its own ArrangementViewModel, which is passed on as
            // is; a button with some other DataContext passes null.
            var arrangement = button.DataContext as ArrangementViewModel;            
            viewModel.ChangeContentArrangement(arrangement);
        }

        /// <summary>
        /// Updates the frame to reflect the appropriate content visual.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Content", Justification = "There is a content grid with some elements that depend on the Content of the content frame"),
        SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.Windows.UIElement.Measure", Justification = "b/c text box doesn't want to anyway"),
        SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.Windows.UIElement.Arrange", Justification = "b/c text box doesn't want to anyway")]
        public void UpdateContentVisual()
        {
            // Measures the content container again at the size it already renders at, then
            // arranges the whole frame in a rectangle of its current size at the origin, so
            // changed content shows without waiting for a normal layout pass.
            var constraint = ContentContainer.RenderSize;
            ContentContainer.Measure(constraint);
            constraint = Frame.RenderSize;
            Frame.Arrange(new Rect(constraint));
        }
    }
}
