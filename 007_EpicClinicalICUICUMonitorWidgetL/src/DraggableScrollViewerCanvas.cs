/*
 * Makes a Canvas capture the mouse on each press and let go once the pointer has travelled
 * DraggableScrollViewer.Threshold pixels. A short press stays with the canvas, while a longer move
 * is left to an enclosing drag scroller. It keeps no pressed flag; whether capture is still held
 * is its only tap-versus-drag state. The down and up events report every press and release to
 * outside code, whatever the distance.
 */
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.DragScrolling
{
    public class DraggableScrollViewerCanvas : Canvas
    {
        /// <summary>
        /// Press point relative to the element MonitorUtilities.GetMainWindow returns; moves are
        /// measured in the same frame.
        /// </summary>
        private Point _mouseDown;

        /// <summary>
        /// Plain property set true by the constructor; when false the press is not captured, so
        /// moves are never checked.
        /// </summary>
        public bool DraggableScrollViewerEventsEnabled { get; set; }

        public event MouseButtonEventHandler DraggableScrollViewerMouseDown;

        public event MouseButtonEventHandler DraggableScrollViewerMouseUp;

        public DraggableScrollViewerCanvas()
        {
            DraggableScrollViewerEventsEnabled = true;
            SetDemoCursorShape();
        }

        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            if (DraggableScrollViewerEventsEnabled)
            {
                _mouseDown = e.GetPosition(MonitorUtilities.GetMainWindow(this, true));
                CaptureMouse();
            }
            base.OnPreviewMouseDown(e);
            if (DraggableScrollViewerMouseDown != null)
            {
                DraggableScrollViewerMouseDown(this, e);
            }
            // The demo cursor rule is applied again on every press, after the listeners.
            SetDemoCursorShape();
        }

        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            if (DraggableScrollViewerEventsEnabled && IsMouseCaptured)
            {
                Point point = e.GetPosition(MonitorUtilities.GetMainWindow(this, true));
                // Uses the scroll viewer's threshold: at the default 50, a 20-pixel move keeps
                // capture and a 60-pixel move releases it.
                if (Math.Sqrt(Math.Pow(point.X - _mouseDown.X, 2) + Math.Pow(point.Y - _mouseDown.Y, 2)) >= DraggableScrollViewer.Threshold)
                {
                    ReleaseMouseCapture();
                }
            }
            base.OnPreviewMouseMove(e);
        }

        /// <summary>
        /// Capture is released here if a drag has not already released it.
        /// </summary>
        protected override void OnPreviewMouseUp(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseUp(e);
            if (DraggableScrollViewerMouseUp != null)
            {
                DraggableScrollViewerMouseUp(this, e);
            }
            if (IsMouseCaptured)
            {
                ReleaseMouseCapture();
            }
        }

        /// <summary>
        /// Sets the hand cursor from the base folder's Resources when the Demo property holds a
        /// bool; exceptions leave the cursor unchanged.
        /// </summary>
        private void SetDemoCursorShape()
        {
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
    }
}
