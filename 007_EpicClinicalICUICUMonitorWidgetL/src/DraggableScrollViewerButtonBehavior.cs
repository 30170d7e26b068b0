using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.DragScrolling
{
    /// <summary>
    /// This attached property can be applied to DraggableScrollViewerButton and DraggableScrollViewerToggleButton
    /// This is needed as mutliple inheritance isn't supported in C# and DSVButton cannot inherit from a different base.
    /// If set to true, when a Draggable Scroll Viewer Click Event occurs, raise the click event on the button.
    /// </summary>
    public static class DraggableScrollViewerButtonBehavior
    {
        public static DependencyProperty RouteDSVClickToClickProperty = DependencyProperty.RegisterAttached("RouteDSVClickToClick", typeof(bool),
          typeof(DraggableScrollViewerButtonBehavior),
          new UIPropertyMetadata(false, OnRouteDSVClickToClickProperty));

        public static void SetRouteDSVClickToClick(DependencyObject target, bool value)
        {
            target.SetValue(RouteDSVClickToClickProperty, value);
        }

        public static bool GetRouteDSVClickToClick(DependencyObject target)
        {
            return (bool)target.GetValue(RouteDSVClickToClickProperty);
        }

        /// <summary>
        /// Only controls that implement IDraggableScrollViewerButton are hooked; other targets and
        /// values that are not bool are ignored.
        /// </summary>
        private static void OnRouteDSVClickToClickProperty(DependencyObject depObj, DependencyPropertyChangedEventArgs e)
        {
            IDraggableScrollViewerButton button = depObj as IDraggableScrollViewerButton;
            if (button == null) return;
            if (!(e.NewValue is bool)) return;

            var newValue = (bool)e.NewValue;
            if (newValue)
            {
                // Setting true twice adds the handler twice, so one tap then raises Click twice.
                button.DraggableScrollViewerClick += OnDSVClick;
            }
            else
            {
                button.DraggableScrollViewerClick -= OnDSVClick;
            }
        }

        /// <summary>
        /// Assumes the sender is a ButtonBase, which holds for both shipped controls. Marking the
        /// event handled stops it bubbling further.
        /// </summary>
        private static void OnDSVClick(object sender, RoutedEventArgs e)
        {
            var btn = sender as ButtonBase;
            btn.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent, btn));
            e.Handled = true;
        }
    }
}
