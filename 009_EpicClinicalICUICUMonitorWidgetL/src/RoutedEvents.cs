/*
 * Registers four bubbling routed events in static fields, so elements can raise them and ancestors
 * up the tree can handle them with a plain RoutedEventHandler.
 */
using System.Windows;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
  public static class RoutedEvents
  {
    /// <summary>
    /// Registration happens once, when the static fields are initialized.
    /// </summary>
    public static readonly RoutedEvent ResizeEvent =
      EventManager.RegisterRoutedEvent("ResizeEvent", RoutingStrategy.Bubble,
      typeof(RoutedEventHandler), typeof(VideoHostControl));
    public static readonly RoutedEvent WorkflowEvent =
      EventManager.RegisterRoutedEvent("WorkflowEvent", RoutingStrategy.Bubble,
      typeof(RoutedEventHandler), typeof(VideoHostControl));

    public static readonly RoutedEvent AspectRatioEvent =
      EventManager.RegisterRoutedEvent("AspectRatioEvent", RoutingStrategy.Bubble,
      typeof(RoutedEventHandler), typeof(VideoHostControl));

    /// <summary>
    /// This event's owner type is FeatureEnableModel, not VideoHostControl.
    /// </summary>
    public static readonly RoutedEvent FeatureModelChangedEvent =
      EventManager.RegisterRoutedEvent("FeatureModelChangedEvent", RoutingStrategy.Bubble,
      typeof(RoutedEventHandler), typeof(FeatureEnableModel));
  }
}
