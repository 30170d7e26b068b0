/*
 * Three routed event argument types for video controls; each constructor sets RoutedEvent and
 * Source, then each type adds its own payload: an error code and message, a state value, or a
 * debug text line.
 */
using System.Windows;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public class VideoEventArgs : RoutedEventArgs
    {
        public VideoEventArgs(RoutedEvent rEvent, object source)
        {
            RoutedEvent = rEvent;
            Source = source;
        }
        /// <summary>
        /// Neither EventCode nor ErrorMessage is set by the constructor, so callers assign both
        /// after creating the arguments.
        /// </summary>
        public ErrorEvent EventCode { get; set; }
        public string ErrorMessage { get; set; }
    }

    internal class VideoStateEventArgs : RoutedEventArgs
    {
        public VideoStateEventArgs(RoutedEvent rEvent, object source, ECALState state)
        {
            RoutedEvent = rEvent;
            Source = source;
            State = state;
        }
        public ECALState State { get; set; }
    }

    internal class VideoDebugInfoEventArgs : RoutedEventArgs
    {
        public VideoDebugInfoEventArgs(RoutedEvent rEvent, object source, string line)
        {
            RoutedEvent = rEvent;
            Source = source;
            DebugInfoLine = line;
        }
        public string DebugInfoLine { get; set; }
    }
}
