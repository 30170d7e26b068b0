/*
 * Gives a ToggleButton tap-versus-drag tracking through its preview handlers only. A press records
 * its position and captures the mouse. A move past Threshold pixels drops the press and releases
 * capture. A release raises DraggableScrollViewerClick if the press survived. The routed click
 * runs no command itself; DraggableScrollViewerButtonBehavior can turn it into an ordinary Click.
 */
using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.DragScrolling
{
    public class DraggableScrollViewerToggleButton : ToggleButton, IDraggableScrollViewerButton
    {
        Point _mouseDown;
        bool _isPressed;

        /// <summary>
        /// DragPixelThreshold resource floored at 25, or 50 when it is absent or not a double.
        /// </summary>
        public static double Threshold
        {
            get
            {
                var threshold = 50.0;
                if (Application.Current.Resources.Contains("DragPixelThreshold") && Application.Current.Resources["DragPixelThreshold"] is double)
                {
                    threshold = (double)Application.Current.Resources["DragPixelThreshold"];
                    if (threshold < 25) threshold = 25;
                }
                return threshold;
            }
        }

        /// <summary>
        /// Plain property, true from the constructor; when false no press is tracked and every
        /// release raises the click.
        /// </summary>
        public bool DraggableScrollViewerEventsEnabled { get; set; }

        public event MouseButtonEventHandler DraggableScrollViewerMouseDown;
        public event MouseButtonEventHandler DraggableScrollViewerMouseUp;

        /// <summary>
        /// Registered on this type separately from the button's event of the same name, so handlers
        /// attach to this one.
        /// </summary>
        public static readonly RoutedEvent DraggableScrollViewerClickEvent =
            EventManager.RegisterRoutedEvent("DraggableScrollViewerClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DraggableScrollViewerToggleButton));

        public event RoutedEventHandler DraggableScrollViewerClick
        {
            add { AddHandler(DraggableScrollViewerClickEvent, value); }
            remove { RemoveHandler(DraggableScrollViewerClickEvent, value); }
        }

        /// <summary>
        /// Unlike the button version, no command is executed here before the event is raised.
        /// </summary>
        private void RaiseDSVClickEvent()
        {
            var args = new RoutedEventArgs(DraggableScrollViewerClickEvent);
            RaiseEvent(args);
        }

        public DraggableScrollViewerToggleButton()
        {
            DraggableScrollViewerEventsEnabled = true;

            // Uses the hand cursor from the base folder's Resources when the Demo property holds a
            // bool; exceptions leave the default cursor.
            try
            {
                if (Application.Current.Properties["Demo"] != null
                    && Application.Current.Properties["Demo"] is Boolean)
                {
                    var assemblyLocation = AppDomain.CurrentDomain.BaseDirectory;
                    var filePath = assemblyLocation + @"\Resources\HandCursor.cur";
                    if (System.IO.File.Exists(filePath))
                    {
                        var cursor = new Cursor(filePath);
                        Cursor = cursor;
                    }
                }
            }
            catch (Exception)
            {
                // Do not set cursors
            }
        }

        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            if (DraggableScrollViewerEventsEnabled)
            {
                _isPressed = true;
                // Measured against the element MonitorUtilities.GetMainWindow returns, like the
                // moves below.
                _mouseDown = e.GetPosition(MonitorUtilities.GetMainWindow(this, true));
                CaptureMouse();
            }
            base.OnPreviewMouseDown(e);
            // Listeners hear every press, tracked or not, after the base handler.
            if (DraggableScrollViewerMouseDown != null)
            {
                DraggableScrollViewerMouseDown(this, e);
            }
        }

        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            if (DraggableScrollViewerEventsEnabled && _isPressed && IsMouseCaptured)
            {
                Point point = e.GetPosition(MonitorUtilities.GetMainWindow(this, true));
                // Travelling (15, 20) is 25 pixels, which ends the tap only when the resource sets
                // the threshold to its floor of 25.
                if (Math.Sqrt(Math.Pow(point.X - _mouseDown.X, 2) + Math.Pow(point.Y - _mouseDown.Y, 2)) >= Threshold)
                {
                    _isPressed = false;
                    ReleaseMouseCapture();
                }
            }
            base.OnPreviewMouseMove(e);
        }

        /// <summary>
        /// Raises the click on a release that did not follow a drag, and leaves mouse capture in place.
        /// </summary>
        protected override void OnPreviewMouseUp(MouseButtonEventArgs e)
        {
            // Snapshot taken before clearing, so the decision below reflects this press.
            bool wasPressed = _isPressed;
            _isPressed = false;
            base.OnPreviewMouseUp(e);
            if (DraggableScrollViewerMouseUp != null)
            {
                DraggableScrollViewerMouseUp(this, e);
            }
            if (!DraggableScrollViewerEventsEnabled || wasPressed)
            {
                RaiseDSVClickEvent();
            }
        }
    }


}
