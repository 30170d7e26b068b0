/*
 * Turns a mouse press inside a ScrollViewer into drag scrolling. A left press records where it
 * began and the scroll offsets at that moment. Moves do nothing until the pointer has travelled
 * Threshold pixels; then the mouse is captured and the content follows the pointer. Release frees
 * capture and clears the state. Until the threshold is reached no event is marked handled, so the
 * control under the press still gets its click.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.DragScrolling
{
    /// <summary>
    /// ScrollViewer whose content scrolls by dragging it with the mouse or a finger. A press that
    /// moves less than Threshold stays a click for the control under it.
    /// </summary>
    public class DraggableScrollViewer : ScrollViewer
    {
        /// <summary>
        /// Press point in this control's coordinates; every later move is measured against it.
        /// </summary>
        private Point _mouseDown;
        /// <summary>
        /// Scroll offsets when the press began, so each move scrolls from this fixed origin rather
        /// than adding up small steps.
        /// </summary>
        private Point _offsetAtMouseDown;
        /// <summary>
        /// Set by a left press and cleared on release; moves are ignored while it is false.
        /// </summary>
        private bool _isPressed;
        /// <summary>
        /// Turns true only once the pointer passes Threshold and stays true until release.
        /// </summary>
        private bool _isDragging;

        /// <summary>
        /// Pixels a press must move before it counts as a drag: the DragPixelThreshold resource,
        /// never below 25; 50 when the resource is missing.
        /// </summary>
        public static double Threshold
        {
            get
            {
                var threshold = 50.0;
                if (Application.Current != null && Application.Current.Resources.Contains("DragPixelThreshold") && Application.Current.Resources["DragPixelThreshold"] is double)
                {
                    threshold = Math.Max(25, (double)Application.Current.Resources["DragPixelThreshold"]);
                }
                return threshold;
            }
        }

        public static readonly DependencyProperty ScrollBarTypeProperty = DependencyProperty.Register("ScrollBarType", typeof(ScrollBarType), typeof(DraggableScrollViewer), new PropertyMetadata(ScrollBarType.ScrollBar, OnScrollBarTypeChanged));
        public ScrollBarType ScrollBarType
        {
            get { return (ScrollBarType)GetValue(ScrollBarTypeProperty); }
            set { SetValue(ScrollBarTypeProperty, value); }
        }

        /// <summary>
        /// Hidden hides the vertical scroll bar; ScrollBar, Slider and SliderMini all give Auto.
        /// </summary>
        private static void OnScrollBarTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DraggableScrollViewer)d).VerticalScrollBarVisibility = (ScrollBarType)e.NewValue == ScrollBarType.Hidden ? ScrollBarVisibility.Hidden : ScrollBarVisibility.Auto;
        }

        public DraggableScrollViewer()
        {
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            // Lets touch panning scroll in both directions alongside the mouse handling below.
            PanningMode = PanningMode.Both;
        }

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            _mouseDown = e.GetPosition(this);
            _offsetAtMouseDown = new Point(HorizontalOffset, VerticalOffset);
            _isPressed = true;
            _isDragging = false;
            base.OnPreviewMouseLeftButtonDown(e);
        }

        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            if (_isPressed && e.LeftButton == MouseButtonState.Pressed)
            {
                Point point = e.GetPosition(this);
                // Straight-line distance from the press point: a move of (30, 40) is 50 pixels and
                // starts a drag at the default threshold, while (20, 20), about 28, does not.
                // Capturing keeps moves arriving after the pointer leaves the control.
                if (!_isDragging && Math.Sqrt(Math.Pow(point.X - _mouseDown.X, 2) + Math.Pow(point.Y - _mouseDown.Y, 2)) >= Threshold)
                {
                    _isDragging = true;
                    CaptureMouse();
                }
                if (_isDragging)
                {
                    // Content follows the pointer, so dragging down by 40 from offset 100 scrolls
                    // to 60; marking the move handled keeps it from children.
                    ScrollToHorizontalOffset(_offsetAtMouseDown.X - (point.X - _mouseDown.X));
                    ScrollToVerticalOffset(_offsetAtMouseDown.Y - (point.Y - _mouseDown.Y));
                    e.Handled = true;
                }
            }
            base.OnPreviewMouseMove(e);
        }

        protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            // Only a drag swallows the release, so a short press still reaches the child as a
            // click.
            if (_isDragging)
            {
                ReleaseMouseCapture();
                e.Handled = true;
            }
            _isPressed = false;
            _isDragging = false;
            base.OnPreviewMouseLeftButtonUp(e);
        }
    }

    public enum ScrollBarType
    {
        ScrollBar,
        Slider,
        SliderMini,
        Hidden
    }

    enum Direction { Up, Down, Left, Right };
}
