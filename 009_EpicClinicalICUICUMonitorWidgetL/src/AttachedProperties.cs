// The attached property by which a host marks a video control as
// one the user does not interact with (no toolbar, no overlays).
using System.Windows;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public static class AttachedProperties
    {
        public static readonly DependencyProperty NonInteractiveProperty = DependencyProperty.RegisterAttached(
            "NonInteractive", typeof(bool), typeof(AttachedProperties), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));

        public static bool GetNonInteractive(DependencyObject element)
        {
            return (bool)element.GetValue(NonInteractiveProperty);
        }

        public static void SetNonInteractive(DependencyObject element, bool value)
        {
            element.SetValue(NonInteractiveProperty, value);
        }
    }
}
