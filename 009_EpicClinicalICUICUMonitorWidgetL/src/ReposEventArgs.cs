/*
 * Routed event arguments that add a PositionEnum value to the usual routed event and source; both
 * constructors set those two.
 */
using System;
using System.Windows;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
  public class ReposEventArgs : RoutedEventArgs
  {
    /// <summary>
    /// Leaves Position at its enum default.
    /// </summary>
    public ReposEventArgs(RoutedEvent rEvent, Object source)
    {     
      this.RoutedEvent = rEvent;
      this.Source = source;
    }
    public ReposEventArgs(RoutedEvent rEvent, Object source, PositionEnum pos)
    {
      this.RoutedEvent = rEvent;
      this.Source = source;    
      this.Position = pos;
    }

    public PositionEnum Position { get; set; }
  }
}
