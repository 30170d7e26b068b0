/*
 * Makes a Button tell a tap apart from a drag, so it can sit inside drag-scrolling containers. A
 * press records its position and captures the mouse. Once a move travels Threshold pixels, the
 * press is dropped and capture released, leaving the drag to the container. A release raises
 * DraggableScrollViewerClick only if the press survived. IsChildOfDraggableScrollViewer picks
 * which handlers do the work: the preview down/up pair when false, the bubbling
 * OnMouseDown/OnMouseUp pair when true. In the other mode each pair hands straight to the base
 * class.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.DragScrolling
{
    public class DraggableScrollViewerButton : Button, IDraggableScrollViewerButton
    {
        private Point _mouseDown;
        private bool _isPressed;

        /// <summary>
        /// DragPixelThreshold resource floored at 25, or 50 when it is absent or not a double; a
        /// resource of 10 gives 25, and 40 gives 40.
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
        /// When false no press is tracked or captured, and on the preview path every release raises
        /// the click.
        /// </summary>
        public static readonly DependencyProperty DraggableScrollViewerEventsEnabledProperty = DependencyProperty.Register("DraggableScrollViewerEventsEnabled", typeof(bool), typeof(DraggableScrollViewerButton), new PropertyMetadata(true));
        public bool DraggableScrollViewerEventsEnabled
        {
            get { return (bool)GetValue(DraggableScrollViewerEventsEnabledProperty); }
            set { SetValue(DraggableScrollViewerEventsEnabledProperty, value); }
        }

        /// <summary>
        /// Plain CLR property, so it is set in code or through the second constructor rather than
        /// by binding or style.
        /// </summary>
        public bool IsChildOfDraggableScrollViewer { get; set; }

        public event MouseButtonEventHandler DraggableScrollViewerMouseDown;
        public event MouseEventHandler DraggableScrollViewerMouseLeave;
        public event MouseButtonEventHandler DraggableScrollViewerMouseUp;

        /// <summary>
        /// Bubbling routed event for a tap; DraggableScrollViewerButtonBehavior subscribes to it
        /// through IDraggableScrollViewerButton.
        /// </summary>
        public static readonly RoutedEvent DraggableScrollViewerClickEvent =
            EventManager.RegisterRoutedEvent("DraggableScrollViewerClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DraggableScrollViewerButton));

        public event RoutedEventHandler DraggableScrollViewerClick
        {
            add { AddHandler(DraggableScrollViewerClickEvent, value); }
            remove { RemoveHandler(DraggableScrollViewerClickEvent, value); }
        }

        /// <summary>
        /// Runs Command first, only when CanExecute allows, then raises the routed click whether or
        /// not a command ran.
        /// </summary>
        private void RaiseDSVClickEvent()
        {
            if (Command != null && Command.CanExecute(CommandParameter))
            {
                Command.Execute(CommandParameter);
            }
            var args = new RoutedEventArgs(DraggableScrollViewerClickEvent);
            RaiseEvent(args);
        }

        public DraggableScrollViewerButton()
        {
            SetDemoCursor();
        }

        /// <summary>
        /// Chains to the parameterless constructor before storing the flag.
        /// </summary>
        public DraggableScrollViewerButton(bool isChildOfDraggableScrollViewer)
            : this()
        {
            IsChildOfDraggableScrollViewer = isChildOfDraggableScrollViewer;
            SetDemoCursor();
        }

        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            if (IsChildOfDraggableScrollViewer)
            {
                base.OnPreviewMouseDown(e);
                return;
            }
            if (DraggableScrollViewerEventsEnabled)
            {
                _isPressed = true;
                // Position is taken relative to the element MonitorUtilities.GetMainWindow
                // returns, as are later moves, so distances are measured in one frame.
                _mouseDown = e.GetPosition(MonitorUtilities.GetMainWindow(this, true));
                // Capture keeps move and up events coming to this button even after the pointer
                // leaves it.
                CaptureMouse();
            }
            base.OnPreviewMouseDown(e);
            // Listeners hear every press after the base handler, whether or not tracking is
            // enabled.
            if (DraggableScrollViewerMouseDown != null)
            {
                DraggableScrollViewerMouseDown(this, e);
            }
        }

        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            if (!IsChildOfDraggableScrollViewer)
            {
                base.OnMouseDown(e);
                return;
            }
            // Same tracking as the preview path, done on the bubbling down event when the button
            // sits in a drag scroller.
            if (DraggableScrollViewerEventsEnabled)
            {
                _isPressed = true;
                _mouseDown = e.GetPosition(MonitorUtilities.GetMainWindow(this, true));
                CaptureMouse();
            }
            base.OnMouseDown(e);
            if (DraggableScrollViewerMouseDown != null)
            {
                DraggableScrollViewerMouseDown(this, e);
            }
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            if (IsChildOfDraggableScrollViewer)
            {
                base.OnMouseLeave(e);
                return;
            }
            // Dropping the pending press means a later release raises no click.
            _isPressed = false;
            base.OnMouseLeave(e);
            if (DraggableScrollViewerMouseLeave != null)
            {
                DraggableScrollViewerMouseLeave(this, e);
            }
        }

        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            // Only a captured, still-pending press is checked; once it has been dropped, moves
            // pass straight through.
            if (DraggableScrollViewerEventsEnabled && _isPressed && IsMouseCaptured)
            {
                Point point = e.GetPosition(MonitorUtilities.GetMainWindow(this, true));
                // A move from (0, 0) to (30, 40) is 50 pixels, which at the default threshold ends
                // the tap so the drag belongs to the container.
                if (Math.Sqrt(Math.Pow(point.X - _mouseDown.X, 2) + Math.Pow(point.Y - _mouseDown.Y, 2)) >= Threshold)
                {
                    _isPressed = false;
                    ReleaseMouseCapture();
                }
            }
            base.OnPreviewMouseMove(e);
        }

        /// <summary>
        /// Raises the click on a release outside a scroll viewer only when the press is still
        /// pending, so a drag or a mouse leave does not count as a tap; with the drag events
        /// disabled every release raises it.
        /// </summary>
        protected override void OnPreviewMouseUp(MouseButtonEventArgs e)
        {
            if (IsChildOfDraggableScrollViewer)
            {
                base.OnPreviewMouseUp(e);
                return;
            }
            // Read before clearing, so the click decision below reflects this press.
            var wasPressed = _isPressed;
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
            // Released on this path after the listeners and any click have run.
            ReleaseMouseCapture();
        }

        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
            // With no pending press, because a drag passed Threshold or tracking is off, the
            // release is ignored, base handler included.
            if (!_isPressed)
                return;
            if (!IsChildOfDraggableScrollViewer)
            {
                base.OnMouseUp(e);
                ReleaseMouseCapture();
                return;
            }
            // Cleared before the base handler and listeners run, so this press cannot raise a
            // second click.
            _isPressed = false;
            base.OnMouseUp(e);
            if (DraggableScrollViewerMouseUp != null)
            {
                DraggableScrollViewerMouseUp(this, e);
            }
            RaiseDSVClickEvent();
            ReleaseMouseCapture();
        }

        /// <summary>
        /// Loads Resources\HandCursor.cur from the application base folder when the application's
        /// Demo property holds a bool. Any exception while reading the property or loading the file
        /// leaves the default cursor.
        /// </summary>
        private void SetDemoCursor()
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
