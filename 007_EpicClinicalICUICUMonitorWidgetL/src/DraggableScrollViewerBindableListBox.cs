/*
 * Keeps a bindable SelectedItems list and the ListBox selection in step, both ways, and tells taps
 * apart from drag-scroll gestures. Assigning a list pushes it into the selection and subscribes to
 * its changes, and user selection changes are copied back into it. On mouse down, the control
 * records the pointer position and captures the mouse. Moving past the drag threshold marks the
 * gesture as a scroll. On mouse up without scrolling, a left mouse-down is re-raised on the
 * ListBoxItem that was pressed.
 */
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.DragScrolling
{
    public class DraggableScrollViewerBindableListBox : ListBox
    {
        /// <summary>
        /// The callback runs on every new value and applies it to the control's selection via
        /// PropertyChanged; a null value is ignored.
        /// </summary>
        public static readonly DependencyProperty SelectedItemsProperty = DependencyProperty.Register(
            "SelectedItems",
            typeof(IList),
            typeof(DraggableScrollViewerBindableListBox),
            new FrameworkPropertyMetadata((o, e) => (o as DraggableScrollViewerBindableListBox).PropertyChanged(e.NewValue as IList)));

        public static readonly DependencyProperty IsOpenProperty =
            DependencyProperty.Register("IsOpen", typeof(bool), typeof(DraggableScrollViewerBindableListBox), new PropertyMetadata(false));

        /// <summary>
        /// Defaults to true; when false, mouse down neither records a position nor captures the
        /// mouse, and moves never mark the gesture as a scroll.
        /// </summary>
        public static readonly DependencyProperty DraggableScrollViewerEventsEnabledProperty =
            DependencyProperty.Register("DraggableScrollViewerEventsEnabled", typeof(bool), typeof(DraggableScrollViewerBindableListBox), new PropertyMetadata(true));

        private Point _mouseDown;

        public IList SelectedItems
        {
            get => (IList)GetValue(SelectedItemsProperty);
            set => SetValue(SelectedItemsProperty, value);
        }

        public bool IsOpen
        {
            get => (bool)GetValue(IsOpenProperty);
            set => SetValue(IsOpenProperty, value);
        }

        public bool DraggableScrollViewerEventsEnabled
        {
            get { return (bool)GetValue(DraggableScrollViewerEventsEnabledProperty); }
            set { SetValue(DraggableScrollViewerEventsEnabledProperty, value); }
        }

        public DraggableScrollViewerBindableListBox()
        {
            SelectionChanged += BaseChanged;
            // Assigning an ObservableCollection here fires the property callback, so the default
            // empty list is observed from the start.
            SelectedItems = new ObservableCollection<object>();
        }

        ~DraggableScrollViewerBindableListBox()
        {
            SelectionChanged -= BaseChanged;
        }

        private void PropertyChanged(IList selectedItems)
        {
            if (selectedItems == null)
            {
                return;
            }

            // BaseChanged is detached while the list is applied, so the selection changes this
            // causes are not copied back into the list being applied.
            SelectionChanged -= BaseChanged;
            switch (this.SelectionMode)
            {
                case SelectionMode.Single:
                    if (selectedItems.Count > 0)
                    {
                        this.SelectedItem = selectedItems[0];
                    }
                    else
                    {
                        this.SelectedItem = null;
                    }

                    break;
                default:
                    this.SetSelectedItems(this.SelectedItems);
                    break;
            }

            SelectionChanged += BaseChanged;

            // The list has already been applied to the selection by the time a non-observable list
            // is rejected here.
            if (!(selectedItems is INotifyCollectionChanged observable))
            {
                throw new ArgumentException("SelectedItems must be observable.");
            }

            observable.CollectionChanged += UpdateSelectedItems;
        }

        private void UpdateSelectedItems(object sender, NotifyCollectionChangedEventArgs e)
        {
            SelectionChanged -= BaseChanged;

            SetSelectedItems(SelectedItems);

            SelectionChanged += BaseChanged;
        }


        /// <summary>
        /// Mirrors user selection into SelectedItems; removed items go first, and added items are
        /// skipped when already present, so the list never holds the same item twice.
        /// </summary>
        private void BaseChanged(object sender, SelectionChangedEventArgs e)
        {
            foreach (var item in e.RemovedItems)
            {
                SelectedItems.Remove(item);
            }

            foreach (var item in e.AddedItems)
            {
                if (!SelectedItems.Contains(item))
                {
                    SelectedItems.Add(item);
                }
            }
        }

        protected override void OnPreviewMouseRightButtonDown(MouseButtonEventArgs e)
        {
            // Keep from de-selecting icons only
            e.Handled = true;
        }

        #region Mouse Event define

        /// <summary>
        /// Mouse down event in DraggableScrollingBindlableListbox
        /// </summary>
        public event MouseButtonEventHandler DraggableScrollViewerMouseDown;

        /// <summary>
        /// Mouse up event in DraggableScrollingBindlableListbox
        /// </summary>
        public event MouseButtonEventHandler DraggableScrollViewerMouseUp;

        #endregion

        /// <summary>
        /// Resets the gesture state for each press; _origSource is later walked up to find the
        /// pressed item.
        /// </summary>
        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            _origSource = e.OriginalSource as DependencyObject;
            _isScrolling = false;
            ReleaseMouseCapture();

            if (DraggableScrollViewerEventsEnabled)
            {
                // The position is taken relative to the main window, so the move handler measures
                // distance in the same frame.
                _mouseDown = e.GetPosition(MonitorUtilities.GetMainWindow(this, true));
                CaptureMouse();
            }

            base.OnPreviewMouseDown(e);

            if (DraggableScrollViewerMouseDown != null)
            {
                DraggableScrollViewerMouseDown(this, e);
            }

            SetDemoCursorShape();
        }

        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            if (DraggableScrollViewerEventsEnabled && e.LeftButton == MouseButtonState.Pressed)
            {
                var mouseMove = e.GetPosition(MonitorUtilities.GetMainWindow(this, true));
                // Straight-line distance from the press point; for example, a press at (10,10) and
                // a move to (13,14) give 5, which counts as a scroll when Threshold is 5 or less.
                var distance = Math.Sqrt(Math.Pow(mouseMove.X - _mouseDown.X, 2) + Math.Pow(mouseMove.Y - _mouseDown.Y, 2));

                if (distance >= DraggableScrollViewer.Threshold)
                {
                    // Once the threshold is crossed, capture is released and the gesture is
                    // treated as a scroll, so mouse up will not re-raise an item press.
                    ReleaseMouseCapture();
                    _isScrolling = true;
                }
            }

            base.OnPreviewMouseMove(e);
        }

        /// <summary>
        /// Set only by the move handler and cleared on each mouse down; it decides whether mouse up
        /// re-raises a press on the item.
        /// </summary>
        private bool _isScrolling;

        private DependencyObject _origSource;

        protected override void OnPreviewMouseUp(MouseButtonEventArgs e)
        {
            ReleaseMouseCapture();

            base.OnPreviewMouseUp(e);

            if (DraggableScrollViewerMouseUp != null)
            {
                DraggableScrollViewerMouseUp(this, e);
            }

            // Only a left or middle release of a gesture that did not move past the threshold
            // counts as a tap here.
            if (!_isScrolling && e.ChangedButton != MouseButton.Right)
            {
                // We walk up the tree to find the ListBoxItem on which to generate a 
                // MouseDown event, as WPF doesn't do it reliably, sometimes. OK, we could
                // setup the trigger to do it ourselves, but that rapidly becomes a pain with
                // all the event args faffing about.

                var lbi = default(ListBoxItem);
                while (lbi == null && _origSource != null)
                {
                    // The walk starts at the parent of the original source and overwrites
                    // _origSource, so the field is used up until the next mouse down sets it
                    // again.
                    _origSource = VisualTreeHelper.GetParent(_origSource);
                    lbi = _origSource as ListBoxItem;
                }

                if (lbi != null)
                {
                    // The synthetic event always reports the left button with a timestamp of 0,
                    // whichever non-right button was released.
                    var args = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
                    args.RoutedEvent = Mouse.MouseDownEvent;
                    args.Source = lbi;
                    lbi.RaiseEvent(args);
                }
            }
        }

        private void SetDemoCursorShape()
        {
            try
            {
                // Only the type of the Demo value is checked, so either true or false turns on the
                // hand cursor, provided the file exists under Resources beside the application.
                if (Application.Current.Properties["Demo"] != null &&
                    Application.Current.Properties["Demo"] is bool)
                {
                    string cursorPath = AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\HandCursor.cur";
                    if (System.IO.File.Exists(cursorPath))
                    {
                        Cursor demoCursor = new Cursor(cursorPath);
                        Cursor = demoCursor;
                    }
                }
            }
            catch
            {
                //Issue occured while setting the DemoCursorShape on the DSVBLB
            }
        }
    }
}
