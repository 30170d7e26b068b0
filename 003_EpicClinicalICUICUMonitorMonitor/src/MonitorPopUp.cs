using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.MonitorView.Properties;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.DragScrolling;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using DataGrid = System.Windows.Controls.DataGrid;
using Point = System.Windows.Point;

namespace Epic.Clinical.ICU.ICUMonitor.MonitorView
{
    /// <summary>
    /// A popup window for the MonitorView
    /// </summary>
    public class MonitorPopUp : Window, INotifyPropertyChanged
    {
        private int _timeLimit;
        private double _scaleFactor;
        private Point _mouseDown;
        private Point _placementPosition;
        private bool _isPressed;
        private PopUpStateType _state;
        private string _screenIdentifier;
        private bool _scaleToFit;
        private bool _contentSet;
        private bool _isClosing;
        private ConfigPopupElement _configurationWindow;

        private Rect _windowBounds;

        /// <summary>
        /// The window that this MonitorPopUp is associated with.
        /// </summary>
        private Window OwningWindow
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets whether a Drag Scrollviewer attached to this Monitor Pop Up needs it's mouse events enabled and needs to be
        /// able to track the mouse to determine if MouseUp is a drag event or a click event and respond accordingly.
        /// 
        /// DraggableScrollViewer needs to set this to true.
        /// </summary>
        public bool DraggableScrollViewerEventsEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// Raised after the preview mouse down of this MonitorPopUp has been handled.
        /// </summary>
        public event MouseButtonEventHandler DraggableScrollViewerMouseDown;

        /// <summary>
        /// Raised after the preview mouse up of this MonitorPopUp has been handled.
        /// </summary>
        public event MouseButtonEventHandler DraggableScrollViewerMouseUp;

        /// <summary>
        /// The custom placement (if required) for a MonitorPopUp in one of the "PlacementPosition" values. 
        /// </summary>
        public PlacementPosition CustomPlacement { get; set; }

        /// <summary>
        /// Should this Monitor Pop Up be closed if a force close is requested.
        /// </summary>
        public bool IsForceClosed
        {
            get;
            set;
        }

        /// <summary>
        /// Gets whether the MonitorPopUp is closing
        /// </summary>
        public bool IsClosing
        {
            get { return _isClosing; }
        }

        /// <summary>
        /// Gets or sets this MonitorPopUp's ConfigurationViewinto the
        /// configuration viewer's popup.
        /// </summary>
        /// <remarks>
        /// Instead of creating a window, we'll use the component from the configuration controller
        /// to show the content, and update the data references.
        /// </remarks>
        public ConfigPopupElement ConfigurationWindow
        {
            get
            {
                return _configurationWindow;
            }
            set
            {
                _configurationWindow = value;

                Notify("ConfigurationWindow");
            }
        }

        /// <summary>
        /// Gets or sets a list of popups to close on a MouseUp event of the Window. This list contains popups that will be 
        /// configured to close by another control rather than rely on focus loss/IsOpen=false event detection. For example,
        /// the toolbase context menu's ContextMenuPopup is closed by the parent control (or grandparent) on a mouse up event.
        /// 
        /// It could belong to any control and since pop ups are not part of the visual tree, we can't always determine or 
        /// retrieve the popup from a user control or other Window. As such we have lost our behavior to detect the MouseUp
        /// and close it ourself, so we use the code in the MonitorPopUp to do so.
        /// </summary>
        /// <example>
        ///     InformationCard ic = new InformationCard(worksheetViewModel, _screenIdentifier);
        ///     MonitorPopUp popup = new MonitorPopUp(ic, _placementPosition, owner, 1, false, string.Empty, _screenIdentifier);
        ///     popup.PopupsToClose.Add(new KeyValuePair<Popup, ButtonBase>(ic.SwitchLayoutPopup, ic.SwitchLayout));
        ///     popup.Show();
        /// </example>
        public List<KeyValuePair<Popup, ButtonBase>> PopupsToClose { get; set; }

        /// <summary>
        /// Gets or sets the screen area bounds for the positioning of this popup.
        /// This bounds indicates the bounds of the owning  view/window.
        /// </summary>
        /// <remarks>If these bounds are not set, the bounds of the primary screen will be used.</remarks>
        public Rect WindowBounds
        {
            get
            {
                // A zero width or height means the bounds were never set, so they are derived from
                // the owner on every read.
                if (_windowBounds.Width == 0 || _windowBounds.Height == 0)
                {
                    // if the owning window is not yet loaded, just use the primary screen bounds.
                    if (OwningWindow == null || OwningWindow.Visibility != Visibility.Visible)
                    {
                        return new Rect(0, 0, SystemParameters.PrimaryScreenWidth, SystemParameters.PrimaryScreenHeight);
                    }
                    else
                    {
                        // maximized windows starting on a specific monitor don't update their Top and Left properties
                        // so we have to work around that using the screen containing the center of the window by default.
                        if (OwningWindow.WindowState == WindowState.Maximized)
                        {
                            var locationPoint = OwningWindow.PointToScreen(new Point(OwningWindow.ActualWidth / 2, OwningWindow.ActualHeight / 2));
                            Rectangle bounds = System.Windows.Forms.Screen.FromPoint(new System.Drawing.Point((int)locationPoint.X, (int)locationPoint.Y)).WorkingArea;
                            return DPIManager.PixelsToWPFUnitRect(bounds.Left, bounds.Top, bounds.Width, bounds.Height);
                        }
                        else
                        {
                            // The outer size of a non-maximized owner is used, including its
                            // frame.
                            return new Rect(OwningWindow.Left, OwningWindow.Top, OwningWindow.ActualWidth, OwningWindow.ActualHeight);
                        }
                    }
                }
                else
                {
                    return _windowBounds;
                }
            }

            set
            {
                _windowBounds = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the close button is visible.
        /// </summary>
        public bool CloseButtonVisibility
        {
            get
            {
                return _closeButtonVisibility;
            }
            set
            {
                _closeButtonVisibility = value;

                Notify("CloseButtonVisibility");
            }
        }

        /// <summary>
        /// Converts the position of a mouse event within a window to screen coordinates in WPF units.
        /// </summary>
        public static Point PointToScreen(Window window, MouseButtonEventArgs e)
        {
            return PointToScreen(window, e.GetPosition(window));
        }

        /// <summary>
        /// Converts a point within a window to screen coordinates in WPF units.
        /// </summary>
        public static Point PointToScreen(Window window, Point point)
        {
            point = window.PointToScreen(point);

            // The screen scale is measured by mapping 100 WPF units to pixels. At 150% DPI, 100
            // units become 150 pixels, so the scale is 1.5 and a pixel point (300, 150) becomes
            // (200, 100).
            double scaleX = (window.PointToScreen(new Point(100, 0)).X - window.PointToScreen(new Point(0, 0)).X) / 100;
            double scaleY = (window.PointToScreen(new Point(0, 100)).Y - window.PointToScreen(new Point(0, 0)).Y) / 100;

            // A non-positive scale falls back to 1, so the division below never divides by zero
            // and never flips the sign.
            if (scaleX <= 0)
            {
                scaleX = 1;
            }

            if (scaleY <= 0)
            {
                scaleY = 1;
            }

            point = new Point(point.X / scaleX, point.Y / scaleY);
            return point;
        }

        private bool _closeButtonVisibility = true;
        /// <summary>
        /// Leaves OwningWindow unset, so WindowBounds uses the primary screen. PopupsToClose must
        /// be assigned before the first mouse press or deactivation.
        /// </summary>
        public MonitorPopUp()
        {
        }

        #region Constructor
        /// <summary>
        /// Constructs a <see cref="MonitorPopUp"/>
        /// </summary>
        public MonitorPopUp(UIElement tooltipElement, Point placementPosition, DependencyObject owner, string screenIdentifier)
            : this(tooltipElement, placementPosition, owner, 1, false, string.Empty, -1, true, true, true, PopUpStateType.None, screenIdentifier)
        {
        }

        /// <summary>
        /// Constructs a <see cref="MonitorPopUp"/> with title
        /// </summary>
        public MonitorPopUp(UIElement tooltipElement, Point placementPosition, DependencyObject owner, bool showTitleBar, string title, string screenIdentifier)
            : this(tooltipElement, placementPosition, owner, 1, showTitleBar, title, -1, true, true, true, PopUpStateType.None, screenIdentifier)
        {
        }

        /// <summary>
        /// Constructs a <see cref="MonitorPopUp"/>
        /// </summary>
        public MonitorPopUp(UIElement tooltipElement, Point placementPosition, DependencyObject owner, double scaleFactor, string screenIdentifier)
            : this(tooltipElement, placementPosition, owner, scaleFactor, false, string.Empty, -1, true, true, true, PopUpStateType.None, screenIdentifier)
        {
        }

        /// <summary>
        /// Constructs a <see cref="MonitorPopUp"/> with title
        /// </summary>
        public MonitorPopUp(UIElement tooltipElement, Point placementPosition, DependencyObject owner, double scaleFactor, bool showInTitleBar, string title, string screenIdentifier)
            : this(tooltipElement, placementPosition, owner, scaleFactor, showInTitleBar, title, -1, true, true, true, PopUpStateType.None, screenIdentifier)
        {
        }

        /// <summary>
        /// Constructs a <see cref="MonitorPopUp"/>
        /// </summary>
        public MonitorPopUp(UIElement tooltipElement, Point placementPosition, DependencyObject owner, double scaleFactor, int timeLimit, string screenIdentifier)
            : this(tooltipElement, placementPosition, owner, scaleFactor, false, string.Empty, timeLimit, true, true, true, PopUpStateType.None, screenIdentifier)
        {
        }

        /// <summary>
        /// Constructs a <see cref="MonitorPopUp"/> with title
        /// </summary>
        public MonitorPopUp(UIElement tooltipElement, Point placementPosition, DependencyObject owner, double scaleFactor, bool showTitleBar, string title, int timeLimit, string screenIdentifier)
            : this(tooltipElement, placementPosition, owner, scaleFactor, showTitleBar, title, timeLimit, true, true, true, PopUpStateType.None, screenIdentifier)
        {
        }

        /// <summary>
        /// Constructs a <see cref="MonitorPopUp"/> and can define various actions to take	
        /// </summary>	
        public MonitorPopUp(UIElement tooltipElement, Point placementPosition, DependencyObject owner, bool closeOnMouseLeave, bool closeOnMouseUp, bool closeOnTimer, string screenIdentifier)
            : this(tooltipElement, placementPosition, owner, 1, false, string.Empty, -1, closeOnMouseLeave, closeOnMouseUp, closeOnTimer, PopUpStateType.None, screenIdentifier)
        {
        }

        /// <summary>
        /// Constructs a <see cref="MonitorPopUp"/> with title and can define various actions to take	
        /// </summary>	
        public MonitorPopUp(UIElement tooltipElement, Point placementPosition, DependencyObject owner, bool showTitleBar, string title, bool closeOnMouseLeave, bool closeOnMouseUp, bool closeOnTimer, string screenIdentifier)
            : this(tooltipElement, placementPosition, owner, 1, showTitleBar, title, -1, closeOnMouseLeave, closeOnMouseUp, closeOnTimer, PopUpStateType.None, screenIdentifier)
        {
        }

        /// <summary>
        /// Constructs a <see cref="MonitorPopUp"/> with scale factor, title and can define various actions to take
        /// </summary>
        /// <remarks>
        /// <para>
        /// the scale factor is in relation to the current screen resolution
        /// ex. 1 is the same size, 2 is twice as big, 0.5 is half as big
        /// </para>
        /// </remarks>
        public MonitorPopUp(UIElement tooltipElement, Point placementPosition, DependencyObject owner, double scaleFactor, bool showTitleBar, string title, int timeLimit, bool closeOnMouseLeave, bool closeOnMouseUp, bool closeOnTimer, PopUpStateType state, string screenIdentifier)
            : this(tooltipElement, placementPosition, owner, scaleFactor, showTitleBar, title, timeLimit, closeOnMouseLeave, closeOnMouseUp, closeOnTimer, state, screenIdentifier, ButtonType.None, true, false)
        {
        }

        /// <summary>
        /// Constructs a <see cref="MonitorPopUp"/> with scale factor, title and can define various actions to take
        /// </summary>
        /// <remarks>
        /// <para>
        /// the scale factor is in relation to the current screen resolution
        /// ex. 1 is the same size, 2 is twice as big, 0.5 is half as big
        /// </para>
        /// </remarks>
        public MonitorPopUp(UIElement tooltipElement, Point placementPosition, DependencyObject owner, double scaleFactor, bool showTitleBar, string title, int timeLimit, bool closeOnMouseLeave, bool closeOnMouseUp, bool closeOnTimer, PopUpStateType state, string screenIdentifier, ButtonType buttonType, bool scaleToFit, bool ShowAlertTitleBar)
        {
            CustomPlacement = PlacementPosition.None;
            _timeLimit = timeLimit;
            _scaleFactor = scaleFactor;
            _state = state;
            _placementPosition = placementPosition;

            OwningWindow = owner as Window;

            if (OwningWindow == null) OwningWindow = MonitorUtilities.FindAncestor(owner, typeof(Window), 100) as Window;

            if (OwningWindow == null) OwningWindow = Application.Current.MainWindow;

            try
            {
                // Setting Owner throws when the owner cannot own this window. In that case the
                // popup is made topmost so it still shows above the monitor.
                Owner = OwningWindow;
            }
            catch
            {
                Topmost = true;
            }

            PreviewKeyDown += MonitorPopUp_PreviewKeyDown;

            Icon = MonitorUtilities.FilenameToImage("EpicMonitorAppIcon");
            // A Window must have been found by this point. The owner's resource dictionary is
            // shared so the style keys below and the content's own resources resolve.
            Resources = OwningWindow.Resources;
            _screenIdentifier = screenIdentifier;
            _scaleToFit = scaleToFit;

            // SetContent reads _state and _scaleToFit, so both must be assigned before this call.
            if (tooltipElement != null) SetContent(tooltipElement);

            // With a title bar, YesNo falls through to the plain title bar styles. Without one,
            // OKAndCopy and CloseAndCopy get the plain PopUpWindow style, and CloseOnly is
            // rejected.
            if (showTitleBar)
            {
                if (buttonType == ButtonType.OK)
                {
                    this.SetResourceReference(StyleProperty, "PopUpWindowWithTitleBarAndOKButton");
                }
                else if (buttonType == ButtonType.OKAndCopy)
                {
                    this.SetResourceReference(StyleProperty, "PopUpWindowWithTitleBarAndOKCopyButtons");
                }
                else if (buttonType == ButtonType.CloseOnly)
                {
                    this.SetResourceReference(StyleProperty, "PopUpWindowWithTitleBarAndCloseButton");
                }
                else if (buttonType == ButtonType.CloseAndCopy)
                {
                    this.SetResourceReference(StyleProperty, "PopUpWindowWithTitleBarAndCloseCopyButtons");
                }
                else
                {
                    if (ShowAlertTitleBar)
                    {
                        this.SetResourceReference(StyleProperty, "PopUpWindowWithRedTitleBar");
                    }
                    else
                    {
                        this.SetResourceReference(StyleProperty, "PopUpWindowWithTitleBar");
                    }
                }
            }
            else
            {
                if (buttonType == ButtonType.OK)
                {
                    this.SetResourceReference(StyleProperty, "PopUpWindowWithOKButton");
                }
                else if (buttonType == ButtonType.YesNo)
                {
                    this.SetResourceReference(StyleProperty, "PopUpWindowYesNo");
                }
                else if (buttonType == ButtonType.CloseOnly)
                {
                    throw new NotImplementedException("The popup style without a title bar has not been implemented for the CloseOnly button type.");
                }
                else
                {
                    this.SetResourceReference(StyleProperty, "PopUpWindow");
                }

            }

            // A transparent window must also have WindowStyle.None before it is shown, or WPF
            // throws. Both are set here in the constructor.
            AllowsTransparency = true;

            if (!string.IsNullOrEmpty(title))
            {
                Title = title;
            }

            WindowStyle = WindowStyle.None;
            ShowInTaskbar = false;
            WindowStartupLocation = WindowStartupLocation.Manual;
            SizeToContent = SizeToContent.Manual;
            ResizeMode = ResizeMode.NoResize;

            // if this is a result detail popup - get the position it needs to be at
            if (state == PopUpStateType.ResultDetail)
            {
                // The saved position is keyed per screen identifier and is used only when both Top
                // and Left were saved. Otherwise the placement point is used.
                if (Settings.Default.PropertyValues["ResultDetailTop" + screenIdentifier] == null
                    || Settings.Default.PropertyValues["ResultDetailLeft" + screenIdentifier] == null)
                {
                    Top = placementPosition.Y;
                    Left = placementPosition.X;
                }
                else
                {
                    // OnClosing stores these values as doubles, so the unboxing cast matches.
                    Top = (double)Settings.Default.PropertyValues["ResultDetailTop" + screenIdentifier].PropertyValue;
                    Left = (double)Settings.Default.PropertyValues["ResultDetailLeft" + screenIdentifier].PropertyValue;
                }
            }
            else
            {
                Top = placementPosition.Y;
                Left = placementPosition.X;
            }

            // These are read during construction, when the owner may not yet be visible. In that
            // case they fall back to the primary screen size.
            MaxHeight = WindowBounds.Height;
            MaxWidth = WindowBounds.Width;
            

            if (closeOnMouseLeave)
            {
                MouseLeave += MonitorPopUp_MouseLeave;
            }

            if (closeOnMouseUp)
            {
                PreviewMouseUp += MonitorPopUp_PreviewMouseUp;
                
                // if the close on mouse up action is being performed by this popup, drag scrollviewers
                // using this popup do not want it overriding their mouse move/mouse event actions. 
                DraggableScrollViewerEventsEnabled = true;
            }
            else
            {
                DraggableScrollViewerEventsEnabled = false;
            }

            if (closeOnTimer)
            {
                // The countdown starts when the window is loaded, not when it is constructed.
                Loaded += MonitorPopUp_Timer;
            }

            PopupsToClose = new List<KeyValuePair<Popup, ButtonBase>>();

            // Smoke test mode - using Epic's hand cursor for popups to help with automated testing
            try
            {
                if (Application.Current.Properties["Demo"] != null)
                {
                    // The hand cursor is used whenever the flag is a bool, whether it is true or
                    // false. A missing cursor file or any failure leaves the default cursor.
                    if (Application.Current.Properties["Demo"] is bool)
                    {
                        string cursorFilePath = AppDomain.CurrentDomain.BaseDirectory + "\\Resources" + "\\" + "HandCursor.cur";

                        if (File.Exists(cursorFilePath))
                        {
                            Cursor ticketFinger = new Cursor(cursorFilePath);
                            Cursor = ticketFinger;
                        }
                    }
                }
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Forces a MonitorPopUp to be closed, even if it would normally be an attached popup (tooltip)
        /// that doesn't normally close from the close method.
        /// </summary>
        public void ForceClose()
        {
            // The flag is true only while Close runs, so code reacting to this close can tell it
            // was forced. It is cleared afterwards, so the next ordinary close is not treated as
            // forced.
            IsForceClosed = true;

            Close();

            // if it is a tooltip or was closed, this resets its state.
            IsForceClosed = false;
        }

        #region Content
        /// <summary>
        /// Sets the content that will go into the popup
        /// </summary>
        /// <param name="tooltipElement">The content of the <see cref="MonitorPopUp"/></param>
        protected void SetContent(UIElement tooltipElement)
        {
            if (!_scaleToFit)
            {
                // The content is measured against the primary screen so its DesiredSize is ready
                // before the first layout pass. MeasureOverride reads that size.
                tooltipElement.Measure(new System.Windows.Size(SystemParameters.PrimaryScreenWidth, SystemParameters.PrimaryScreenHeight));

                Content = tooltipElement;
            }
            else
            {
                Content = BuildPopUp(tooltipElement, _state);
            }

            _contentSet = true;
        }
        #endregion

        #region Preview Input Handlers
        /// <summary>
        /// When capturing key press commands youy can tunnel events through up using
        /// this event
        /// </summary>
        private void MonitorPopUp_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (OwningWindow != null)
            {
                // The same event args are raised on the owner, so a handler there that marks the
                // key handled also marks it handled here.
                OwningWindow.RaiseEvent(e);
            }
        }
        #endregion

        #region Private button click handlers
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void CopyButton_Click(object sender, RoutedEventArgs e)
        {
            // The Copy button's DataContext is expected to be a list of messages. Each message is
            // written on its own line, ending with a newline.
            List<string> errorMessages = (sender as Button).DataContext as List<string>;
            StringBuilder copyText = new StringBuilder();
            foreach (string message in errorMessages)
            {
                copyText.Append(message);
                copyText.Append("\n");
            }
            try
            {
                Clipboard.SetText(copyText.ToString());
            }
            catch (Exception ex)
            {
                // Clipboard access can fail while another process holds it. The failure is logged
                // and the popup stays open.
                MessageLogging.Log("Error saving error text to clipboard: " + ex.Message, ex.StackTrace, TraceEventType.Error);
            }
        }
        #endregion

        /// <summary>
        /// Builds a Popup containing the properly rendered UIElement
        /// </summary>
        /// <param name="tooltipElement">The actual information to be displayed.</param>
        /// <param name="state">The <see cref="PopUpStateType"/></param>
        /// <returns>A <see cref="Viewbox"/> with the shrunken <see cref="UIElement"/></returns>
        public static Viewbox BuildPopUp(UIElement tooltipElement, PopUpStateType state)
        {
            // Returns null for null content.
            if (tooltipElement == null)
                return null;

            tooltipElement.Measure(new System.Windows.Size(SystemParameters.PrimaryScreenWidth, SystemParameters.PrimaryScreenHeight));
            Viewbox viewbox = new Viewbox();

            // The ticker is left aligned and keeps the Viewbox default stretch; every other popup
            // is set to scale uniformly.
            if (state == PopUpStateType.TickerPopup)
            {
                viewbox.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            }
            else
            {
                viewbox.Stretch = Stretch.Uniform;
            }

            viewbox.Child = tooltipElement;

            return viewbox;
        }

        #region Measure, Arrange
        /// <summary>
        /// When overridden in a derived class, measures the size in layout required for child elements and determines a size for the <see cref="MonitorPopUp"/>.
        /// </summary>
        protected override System.Windows.Size MeasureOverride(System.Windows.Size availableSize)
        {
            Viewbox viewBox = Content as Viewbox;
            FrameworkElement child = null;
            if (_state == PopUpStateType.ConfigView)
            {
                // A ConfigView popup wraps its content in SetContent the first time only;
                // _contentSet stops it from wrapping again. The child stays null, so no cap is
                // applied on this pass.
                if (!_contentSet)
                {
                    SetContent(Content as FrameworkElement);
                }
            }
            else if (viewBox != null)
            {
                child = viewBox.Child as FrameworkElement;
            }

            if (child != null)
            {
                // The scaled content fits, so the Viewbox is capped at the scaled size. Example: a
                // 400x300 child with scale 2 in 1920x1080 bounds gives a 800x600 cap.
                if (child.DesiredSize.Width * _scaleFactor <= WindowBounds.Width &&
                    child.DesiredSize.Height * _scaleFactor <= WindowBounds.Height)
                {
                    viewBox.MaxWidth = child.DesiredSize.Width * _scaleFactor;
                    viewBox.MaxHeight = child.DesiredSize.Height * _scaleFactor;
                }
                else
                {
                    // The scaled size does not fit, so the scale factor is dropped and the aspect
                    // ratio kept. Example: a 1200x600 child in 1920x1080 bounds gets width 1920
                    // and height 600/1200 * 1920 = 960.
                    if (child.DesiredSize.Height <= WindowBounds.Height)
                    {
                        viewBox.MaxWidth = WindowBounds.Width;
                        viewBox.MaxHeight = (child.DesiredSize.Height / child.DesiredSize.Width) * viewBox.MaxWidth;
                    }
                    else if (child.DesiredSize.Width < WindowBounds.Width)
                    {
                        viewBox.MaxHeight = WindowBounds.Height;
                        viewBox.MaxWidth = (child.DesiredSize.Width / child.DesiredSize.Height) * viewBox.MaxHeight;
                    }
                    else
                    {
                        // Both dimensions are too large, so the Viewbox is capped at the bounds
                        // and its stretch fits the content inside.
                        viewBox.MaxHeight = WindowBounds.Height;
                        viewBox.MaxWidth = WindowBounds.Width;
                    }
                }
            }

            return base.MeasureOverride(availableSize);
        }

        /// <summary>
        /// When overridden in a derived class, positions child elements within a <see cref="MonitorPopUp"/> and sets their size.
        /// </summary>
        protected override System.Windows.Size ArrangeOverride(System.Windows.Size arrangeBounds)
        {
            // Resizing and repositioning run only when the rounded rendered size differs from the
            // desired size. An arrange pass with an unchanged size leaves Width, Height, Top and
            // Left alone.
            if (Math.Round(RenderSize.Height) != Math.Round(DesiredSize.Height) || Math.Round(RenderSize.Width) != Math.Round(DesiredSize.Width))
            {
                if (_state != PopUpStateType.WaveformsReview)
                {
                    // Width and Height are cleared so the measure below reports the content's
                    // natural size, capped by the window bounds. That size is then fixed as the
                    // window size. WaveformsReview popups keep the size they already have.
                    Height = double.NaN;
                    Width = double.NaN;
                    Measure(new System.Windows.Size(WindowBounds.Width, WindowBounds.Height));
                    Height = DesiredSize.Height;
                    Width = DesiredSize.Width;
                }

                // these use relative placement
                if (CustomPlacement == PlacementPosition.None)
                {
                    // A result detail popup with a saved position is never shifted here, so it
                    // reopens exactly where it was left, even partly off the bounds. Every other
                    // popup is pulled back inside.
                    if ((_state != PopUpStateType.ResultDetail) || (Settings.Default.PropertyValues["ResultDetailTop" + _screenIdentifier] == null
                        || Settings.Default.PropertyValues["ResultDetailLeft" + _screenIdentifier] == null))
                    {
                        if (DesiredSize.Height + Top > WindowBounds.Top + WindowBounds.Height)
                        {
                            Top = WindowBounds.Top + WindowBounds.Height - DesiredSize.Height;
                            // The clamped position is recorded, so OnClosing compares against
                            // where the popup was actually shown. A shift made here is never taken
                            // for a move by the user.
                            _placementPosition.Y = Top;
                        }
                        if (DesiredSize.Width + Left > WindowBounds.Left + WindowBounds.Width)
                        {
                            Left = WindowBounds.Left + WindowBounds.Width - DesiredSize.Width;
                            _placementPosition.X = Left;
                        }
                    }
                }

                // these use absolute placement.
                if (CustomPlacement == PlacementPosition.Center)
                {
                    // Here the placement point is an offset back from the centre, not a position.
                    // Clamping at 0 keeps the popup from starting before the bounds edge. Example:
                    // bounds left 0, width 1920, popup 600 wide, X 100 gives Left = 0 + max(0, 660
                    // - 100) = 560.
                    Left = WindowBounds.Left + Math.Max(0, (WindowBounds.Width - DesiredSize.Width) / 2 - _placementPosition.X);
                    Top = WindowBounds.Top + Math.Max(0, (WindowBounds.Height - DesiredSize.Height) / 2 - _placementPosition.Y);
                }
                else if (CustomPlacement == PlacementPosition.TopCenter)
                {
                    Left = WindowBounds.Left + Math.Max(0, (WindowBounds.Width - DesiredSize.Width) / 2 - _placementPosition.X);
                    // The top is set at one eighth of the spare height instead of half. Example:
                    // height 1080, popup 280 gives 800 / 8 = 100, less the placement Y, floored at
                    // 0.
                    Top = WindowBounds.Top + Math.Max(0, (WindowBounds.Height - DesiredSize.Height) / 8 - _placementPosition.Y);
                }
            }

            // when closing, the render size can change to zero while the control is still being disposed of, which can
            // cause exceptions to occur during rendering since WPF updates dispatched that have not been processed.
            if (IsClosing)
            {
                // While closing, children are not arranged. The render size can drop to zero while
                // queued layout updates still run.
                return arrangeBounds;
            }
            else
            {
                return base.ArrangeOverride(arrangeBounds);
            }
        }
        #endregion

        /// <summary>
        /// Called when the <see cref="MonitorPopUp"/> is closing
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Set first so any arrange triggered during the close takes the early exit.
            _isClosing = true;
            if (_state == PopUpStateType.ResultDetail)
            {
                // The position is saved only when both Left and Top differ from the recorded
                // placement. A move along one axis alone keeps the earlier saved position.
                if (Left != _placementPosition.X && Top != _placementPosition.Y)
                {
                    if (Settings.Default.PropertyValues["ResultDetailTop" + _screenIdentifier] == null)
                    {
                        // The setting is created on first use as a double serialized as text.
                        // Nothing in this method saves Settings.Default; only the in-memory values
                        // change.
                        SettingsProperty settingsProperty = new SettingsProperty("ResultDetailTop" + _screenIdentifier);
                        settingsProperty.SerializeAs = SettingsSerializeAs.String;
                        SettingsPropertyValue settingsPropertyValue = new SettingsPropertyValue(settingsProperty);
                        settingsProperty.PropertyType = typeof(Double);
                        Settings.Default.Properties.Add(settingsProperty);
                        Settings.Default.PropertyValues.Add(settingsPropertyValue);
                    }

                    if (Settings.Default.PropertyValues["ResultDetailLeft" + _screenIdentifier] == null)
                    {
                        SettingsProperty settingsProperty = new SettingsProperty("ResultDetailLeft" + _screenIdentifier);
                        settingsProperty.SerializeAs = SettingsSerializeAs.String;
                        SettingsPropertyValue settingsPropertyValue = new SettingsPropertyValue(settingsProperty);
                        settingsProperty.PropertyType = typeof(Double);
                        Settings.Default.Properties.Add(settingsProperty);
                        Settings.Default.PropertyValues.Add(settingsPropertyValue);
                    }

                    Settings.Default.PropertyValues["ResultDetailTop" + _screenIdentifier].PropertyValue = Top;
                    Settings.Default.PropertyValues["ResultDetailLeft" + _screenIdentifier].PropertyValue = Left;
                }
            }

            MonitorPopUpConfigView popupconfig = Template?.FindName("ConfigView", this) as MonitorPopUpConfigView;

            if (popupconfig != null)
            {
                // This undoes the subscription made in SetUpConfig.
                popupconfig.UnsubscribeContentsFromPopUpEvents();
            }

            base.OnClosing(e);
        }

        private void MonitorPopUp_Timer(object sender, RoutedEventArgs e)
        {
            // A negative limit means "use the default". The default is the ToolTipTimer resource,
            // or 10 seconds when that resource is missing or not an int.
            if (_timeLimit < 0)
            {
                try
                {
                    _timeLimit = (int)FindResource("ToolTipTimer");
                }
                catch
                {
                    _timeLimit = 10;
                }
            }

            // The timer is enabled on creation, and the interval is in whole seconds.
            DispatcherTimer toolTipTimer = new DispatcherTimer { Interval = new TimeSpan(0, 0, _timeLimit), IsEnabled = true, Tag = this };

            toolTipTimer.Tick += delegate (object timerSender, EventArgs timerArgs)
            {
                DispatcherTimer timer = timerSender as DispatcherTimer;
                // Early exit if the sender is null 
                if (timer == null)
                    return;

                // The timer is stopped before closing, so the popup is closed only once.
                timer.Stop();

                Window window = timer.Tag as Window;
                if (window != null)
                {
                    window.Close();
                    window = null;
                }

                timer = null;
            };
        }

        /// <summary>
        /// Method is called when the mouse leaves the <see cref="MonitorPopUp"/>
        /// </summary>
        /// <param name="sender">Object that sent the event</param>
        /// <param name="e">Reference to the arguments sent from event</param>
        private void MonitorPopUp_MouseLeave(object sender, MouseEventArgs e)
        {
            Window window = sender as Window;

            // Early exit if the sender is null 
            if (window == null)
                return;

            // Close can throw while the window is already closing. Any exception here is
            // swallowed.
            try
            {
                window.Close();
                window.ReleaseMouseCapture();
                window = null;
            }
            catch { }
        }

        private void MonitorPopUp_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            Window window = sender as Window;

            // Early exit if the sender is null 
            if (window == null)
                return;

            // The mouse is captured only on a press in OnPreviewMouseDown and released once the
            // pointer has moved at least DraggableScrollViewer.Threshold. So a plain click closes
            // the popup and a drag leaves it open.
            if (window.IsMouseCaptured)
            {
                window.Close();
                window.ReleaseMouseCapture();
                window = null;
            }
        }
        /// <summary>
        /// Template called when your control's template is attached
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            if (Template != null)
            {
                Button closeBtn = Template.FindName("CloseButton", this) as Button;
                if (closeBtn != null)
                {
                    closeBtn.Click += closeButton_Click;

                    TextBlock title = Template.FindName("PopUpTitle", this) as TextBlock;
                    if (title != null)
                    {
                        title.Measure(new System.Windows.Size(double.PositiveInfinity, double.PositiveInfinity));
                        // The close button is made at least as tall as the title, and never less
                        // than 40 units.
                        closeBtn.Height = Math.Max(title.DesiredSize.Height, 40);
                    }
                }

                Button okBtn = Template.FindName("OKButton", this) as Button;
                if (okBtn != null)
                {
                    okBtn.Click += OKButton_Click;
                    TextBlock text = new TextBlock();
                    text.Text = Properties.Resources.AccordionLegendOKButtonText;
                    text.SetResourceReference(StyleProperty, "MediumText");
                    okBtn.Content = text;
                }

                Button copyBtn = Template.FindName("CopyButton", this) as Button;
                if (copyBtn != null)
                {
                    copyBtn.Click += CopyButton_Click;
                    TextBlock text = new TextBlock();
                    text.Text = Properties.Resources.CopyButtonText;
                    text.SetResourceReference(StyleProperty, "MediumText");
                    copyBtn.Content = text;
                }

                Button YESBtn = Template.FindName("YESButton", this) as Button;
                if (YESBtn != null)
                {
                    (YESBtn.Content as TextBlock).Text = Properties.Resources.MonitorPopUpYes;
                    YESBtn.Click += YESButton_Click;
                }
                Button NOBtn = Template.FindName("NOButton", this) as Button;
                if (NOBtn != null)
                {
                    (NOBtn.Content as TextBlock).Text = Properties.Resources.MonitorPopUpNo;
                    NOBtn.Click += NOButton_Click;
                }

                Button bottomCloseButton = Template.FindName("BottomCloseButton", this) as Button;
                if (bottomCloseButton != null)
                {
                    (bottomCloseButton.Content as TextBlock).Text = Properties.Resources.Close;
                    bottomCloseButton.Click += delegate { Close(); };
                }

                Border titleBarBorder = Template.FindName("TitleBarBorder", this) as Border;
                if (titleBarBorder != null)
                {
                    titleBarBorder.MouseLeftButtonDown += titleBar_MouseLeftButtonDown;
                }

                SetUpConfig();
            }
        }

        /// <summary>
        /// Gets the Monitor PopUp Cofiguration view from the control template.
        /// This sets it up with the configuration view content and event handlers.
        /// </summary>
        public void SetUpConfig()
        {
            if (Template != null)
            {
                MonitorPopUpConfigView popupconfig = Template.FindName("ConfigView", this) as MonitorPopUpConfigView;

                if (popupconfig != null)
                {
                    ContentControl configContent = popupconfig.FindName("ConfigViewContent") as ContentControl;

                    if (configContent != null && ConfigurationWindow != null)
                    {
                        configContent.Content = ConfigurationWindow.Content;
                        popupconfig.PercentageOfContainer = ConfigurationWindow.PercentageOfContainer;
                    }

                    // Subscription happens whenever the config view exists, even when there is no
                    // configuration content to copy.
                    popupconfig.SubscribeContentsToPopUpEvents();
                }
            }
        }

        private void NOButton_Click(object sender, RoutedEventArgs e)
        {
            // DialogResult can only be set when the popup was opened with ShowDialog.
            DialogResult = false;
            Close();
        }

        private void YESButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void titleBar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove needs the left button down, which this handler guarantees.
            DragMove();
        }

        private void closeButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            if (DraggableScrollViewerEventsEnabled)
            {
                _isPressed = true;
                // The press point is taken relative to the owner, the same frame
                // OnPreviewMouseMove uses for the drag distance.
                _mouseDown = e.GetPosition(this.OwningWindow);
                this.CaptureMouse();
            }

            base.OnPreviewMouseDown(e);

            if (DraggableScrollViewerMouseDown != null)
            {
                DraggableScrollViewerMouseDown(this, e);
            }
            
            if (ConfigurationWindow != null && Template != null)
            {
                MonitorPopUpConfigView popupconfig = Template.FindName("ConfigView", this) as MonitorPopUpConfigView;
                if (popupconfig != null)
                {
                    Popup configPopup = popupconfig.FindName("ConfigViewPopup") as System.Windows.Controls.Primitives.Popup;
                    if (configPopup != null)
                    {
                        // An open config popup is closed when the press lands outside it. The
                        // argument is true when the press lands on the config view itself.
                        if (!configPopup.IsMouseOver && configPopup.IsOpen)
                        {
                            if (popupconfig.IsMouseOver)
                            {
                                popupconfig.ClosePopup(true);
                                configPopup.ReleaseMouseCapture();
                            }
                            else
                            {
                                popupconfig.ClosePopup(false);
                                configPopup.ReleaseMouseCapture();
                            }
                        }
                    }
                }
            }

            // close any popups that haven't been closed (because they don't close on normal focus loss)
            foreach (KeyValuePair<Popup, ButtonBase> popupToClose in PopupsToClose)
            {
                Popup popup = popupToClose.Key;
                ButtonBase button = popupToClose.Value;
                // A popup closes when the press is over neither the popup nor its toggle button. A
                // press on the button is left for the button to handle. With no button, only the
                // popup is checked.
                if (!popup.IsMouseOver)
                {
                    if (button == null)
                    {
                        popup.IsOpen = false;
                    }
                    else if (!button.IsMouseOver)
                    {
                        popup.IsOpen = false;
                    }
                }
            }
        }

        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            if (DraggableScrollViewerEventsEnabled && _isPressed && this.IsMouseCaptured)
            {
                Point currentPosition = e.GetPosition(this.OwningWindow);

                // Straight-line distance from the press point. For example, a move of (3, 4) is 5
                // units; at or above the threshold it counts as a drag.
                if (Math.Sqrt(Math.Pow(currentPosition.X - _mouseDown.X, 2) + Math.Pow(currentPosition.Y - _mouseDown.Y, 2)) >= DraggableScrollViewer.Threshold)
                {
                    _isPressed = false;
                    this.ReleaseMouseCapture();
                }
            }

            base.OnPreviewMouseMove(e);
        }

        protected override void OnPreviewMouseUp(MouseButtonEventArgs e)
        {
            _isPressed = false;

            base.OnPreviewMouseUp(e);

            if (DraggableScrollViewerMouseUp != null)
            {
                DraggableScrollViewerMouseUp(this, e);
            }

            if (!DraggableScrollViewerEventsEnabled)
            {
                // WPF runs this class handler before the PreviewMouseUp instance handler. When
                // drag tracking is on, capture is kept here, so MonitorPopUp_PreviewMouseUp can
                // still tell a click (capture held) from a drag (capture released in
                // OnPreviewMouseMove).
                this.ReleaseMouseCapture();
            }
        }

        protected override void OnDeactivated(EventArgs e)
        {
            base.OnDeactivated(e);

            if (Template != null)
            {
                MonitorPopUpConfigView popupconfig = Template.FindName("ConfigView", this) as MonitorPopUpConfigView;
                if (popupconfig != null)
                {
                        System.Windows.Controls.Primitives.Popup configPopup = popupconfig.FindName("ConfigViewPopup") as System.Windows.Controls.Primitives.Popup;
                    if (configPopup != null)
                    {
                        popupconfig.ClosePopup(false);
                    }
                }
            }

            // close any popups that haven't been closed on MouseDown because they don't close
            foreach (KeyValuePair<Popup, ButtonBase> popupToClose in PopupsToClose)
            {
                Popup popup = popupToClose.Key;
                popup.IsOpen = false;
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises change notices for bound properties such as ConfigurationWindow and
        /// CloseButtonVisibility.
        /// </summary>
        protected void Notify(string propName)
        {
            if (this.PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }
    }
}
