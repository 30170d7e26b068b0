using Epic.Clinical.ICU.ICUMonitor.Utilities;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.DragScrolling
{
    public class DraggableScrollViewerRepeatButton : RepeatButton, IDraggableScrollViewerButton
    {
        #region Dependency Properties

        /// <summary>
        /// There is no metadata, so the default is false.
        /// </summary>
        public static readonly DependencyProperty IsEnabledVisiblyProperty =
            DependencyProperty.Register("IsEnabledVisibly", typeof(bool), typeof(DraggableScrollViewerRepeatButton));

        public static readonly DependencyProperty DraggableScrollViewerEventsEnabledProperty =
            DependencyProperty.Register("DraggableScrollViewerEventsEnabled", typeof(bool), typeof(DraggableScrollViewerRepeatButton), new PropertyMetadata(true));

        public static readonly RoutedEvent DraggableScrollViewerClickEvent = EventManager.RegisterRoutedEvent(
        "DraggableScrollViewerClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DraggableScrollViewerRepeatButton));

        #endregion

        #region Event definitions

        /// <summary>
        ///  Occurs when property changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        private Point _mouseDown;

        /// <summary>
        /// Gets or sets the EnableVisibly property.
        /// </summary>
        public bool IsEnabledVisibly
        {
            get { return (bool)GetValue(IsEnabledVisiblyProperty); }
            // Notification fires only through this setter. Values set by binding or by a direct
            // SetValue raise no PropertyChanged.
            set { SetValue(IsEnabledVisiblyProperty, value); NotifyPropertyChanged("IsEnabledVisibly"); }
        }

        /// <summary>
        /// Specify to enable/disable drag scrolling gestures
        /// </summary> 
        public bool DraggableScrollViewerEventsEnabled
        {
            get { return (bool)GetValue(DraggableScrollViewerEventsEnabledProperty); }
            set { SetValue(DraggableScrollViewerEventsEnabledProperty, value); }
        }

        /// <summary>
        /// Gets or sets whether this button is a child of the parent DSV or DSVBLB.
        /// If false, the buttons event handling will be disabled.
        /// </summary>
        public bool IsChildOfDraggableScrollViewer { get; set; }

        public DraggableScrollViewerRepeatButton()
        {
            //Set Demo Cursor Shape
            try
            {
                // Only the presence of a bool is checked, not its value. The catch also covers
                // hosts where Application.Current is null.
                if (Application.Current.Properties["Demo"] != null && Application.Current.Properties["Demo"] is bool)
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
                // Dont throw Application is not defined Exception where in EventViewer application is not defined.
            }
        }

        /// <summary>
        /// Pass true when the button is placed inside a DSV or DSVBLB that handles its drag
        /// gestures.
        /// </summary>
        public DraggableScrollViewerRepeatButton(bool isChildOfDraggableScrollViewer)
            : this()
        {
            IsChildOfDraggableScrollViewer = isChildOfDraggableScrollViewer;
        }

        #region Mouse Event define

        /// <summary>
        /// Mouse down event in DraggableScrollViewerRepeatButton
        /// </summary>
        public event MouseButtonEventHandler DraggableScrollViewerMouseDown;

        #endregion

        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            //There is a chance that this button or any button of derived type may be masked by another element (In case of Brightness and volume)
            //If DSV is associated to this button then only mouse down perform drag to avoid race condition
            if (IsChildOfDraggableScrollViewer)
            {
                base.OnPreviewMouseDown(e);
                return;
            }

            if (DraggableScrollViewerEventsEnabled)
            {
                _mouseDown = e.GetPosition(MonitorUtilities.GetMainWindow(this, true));
                // Capture keeps the release routed to this button even if the finger slides off
                // it.
                CaptureMouse();
            }

            base.OnPreviewMouseDown(e);

            if (DraggableScrollViewerMouseDown != null)
            {
                DraggableScrollViewerMouseDown(this, e);
            }
        }

        protected override void OnClick()
        {
            if (IsChildOfDraggableScrollViewer)
            {
                base.OnClick();
                return;
            }
            // DraggableScrollViewerClick is raised only for stand-alone buttons, after the normal
            // Click, and it bubbles to ancestors.
            base.OnClick();
            RaiseDSVClickEvent();
        }

        private void RaiseDSVClickEvent()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(DraggableScrollViewerClickEvent);
            RaiseEvent(newEventArgs);
        }

        public event RoutedEventHandler DraggableScrollViewerClick
        {
            add { AddHandler(DraggableScrollViewerClickEvent, value); }
            remove { RemoveHandler(DraggableScrollViewerClickEvent, value); }
        }

        /// <summary>
        /// Raise property change event
        /// </summary>
        /// <param name="propertyName">Property name of PropertyChanged event</param>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
