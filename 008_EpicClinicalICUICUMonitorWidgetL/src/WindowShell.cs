/*
 * A WPF window that acts as the top of a context hierarchy over a single LayoutView child. It uses
 * a ContextManager for matching and change events, and translates between WindowContext and
 * LayoutViewContext. PlaceWindowOnScreen sizes the window to a screen's working area, converting
 * WinForms pixel coordinates into WPF units. The class also carries scale and layout dependency
 * properties, and virtual no-op hooks for refresh, notification and monitor events that subclasses
 * can override.
 */
using System;
using System.Windows;
using System.Drawing;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using WpfScreen = System.Windows.Forms.Screen;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    public class WindowShell : Window, ISpecifyContexts<WindowContext, LayoutViewContext>, ISpecifyContexts<WindowContext>, IWindowPlacement
    {
        #region Dependency Properties

        /// <summary>
        /// ScaleFactor defaults to 1.0. WindowHeight and PermanentSidebarWidth are doubles
        /// registered without metadata, so they default to 0.
        /// </summary>
        public static readonly DependencyProperty ScaleFactorProperty = DependencyProperty.Register(nameof(ScaleFactor), typeof(double), typeof(WindowShell), new PropertyMetadata(1.0));
        public static readonly DependencyProperty WindowHeightProperty = DependencyProperty.Register(nameof(WindowHeight), typeof(double), typeof(WindowShell));
        public static readonly DependencyProperty PermanentSidebarWidthProperty = DependencyProperty.Register(nameof(PermanentSidebarWidth), typeof(double), typeof(WindowShell));
        #endregion

        #region Public Properties

        public double ScaleFactor
        {
            get { return (double)GetValue(ScaleFactorProperty); }
            set { SetValue(ScaleFactorProperty, value); }
        }

        public string ScreenIdentifier { get; set; }

        public virtual void PlaceWindowOnScreen(WpfScreen screen)
        {
            // Retrieve values of .NET screen before changing width and height, because that will change the bounds influencing this function. Once set, make sure WPF units aren't off by the zoom factor.
            Rectangle workingArea = screen.WorkingArea;
            Rectangle bounds = screen.Bounds;
            double xZoomFactor = 1;
            // Each factor stays at 1 when WPF reports a zero primary-screen size, which avoids
            // dividing by zero.
            if (SystemParameters.PrimaryScreenWidth > 0)
            {
                //We use .NET to get the resolution and WPF to scale to that resolution
                //However, in non 100% DPI settings, the sizes are not equal. In those cases, we need to account for that difference
                xZoomFactor = (WpfScreen.PrimaryScreen.Bounds.Width / SystemParameters.PrimaryScreenWidth);
            }
            double yZoomFactor = 1;
            if (SystemParameters.PrimaryScreenHeight > 0)
            {
                // Example: at 200% DPI, a primary screen 2160 pixels tall is reported by WPF as
                // 1080, so yZoomFactor is 2.
                yZoomFactor = (WpfScreen.PrimaryScreen.Bounds.Height / SystemParameters.PrimaryScreenHeight);
            }
            if (xZoomFactor <= 0)
            {
                xZoomFactor = 1;
            }
            if (yZoomFactor <= 0)
            {
                yZoomFactor = 1;
            }

            //Save the current window state to restore it after moving
            WindowState windowState = WindowState;
            // Left, Top, Width and Height describe the window's normal-state bounds. The window is
            // switched to Normal so the move takes effect, and the saved state is reapplied
            // afterwards.
            WindowState = WindowState.Normal;

            // Example with zoom factor 2 and a screen whose bounds and working area both start at
            // pixel 3840 (taskbar at the bottom): Left = 3840 / 2 + 0 = 1920. A working area 3840
            // pixels wide gives Width = 1920.
            Left = (bounds.Left / xZoomFactor) + (workingArea.Left - bounds.Left);
            Top = (bounds.Top / yZoomFactor) + (workingArea.Top - bounds.Top);
            Width = workingArea.Width / xZoomFactor;
            Height = workingArea.Height / yZoomFactor;

            //Restore the current window state
            WindowState = windowState;
        }

        public double WindowHeight
        {
            get { return (double)GetValue(WindowHeightProperty); }
            set { SetValue(WindowHeightProperty, value); }
        }

        public double PermanentSidebarWidth
        {
            get { return (double)GetValue(PermanentSidebarWidthProperty); }
            set { SetValue(PermanentSidebarWidthProperty, value); }
        }
        #endregion

        #region Protected Properties
        protected LayoutView WindowView
        {
            get
            {
                return _WindowView;
            }
            set
            {
                // The old view is detached from the context manager before the field changes, and
                // the new one is attached afterwards. Null is allowed on either side, and
                // assigning the same view removes it and then adds it back.
                if (WindowView != null)
                    _contextManager.RemoveContextChild(WindowView);
                _WindowView = value;
                if (WindowView != null)
                    _contextManager.AddContextChild(WindowView);
            }
        }

        protected ContextManager<WindowContext, WindowShell, LayoutViewContext, LayoutView> _contextManager;
        private LayoutView _WindowView;
        #endregion

        #region Public Properties

        public bool ForceCloseWhenAsked { get; set; }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public WindowShell()
        {
            _contextManager = new ContextManager<WindowContext, WindowShell, LayoutViewContext, LayoutView>(this);
        }

        /// <summary>
        /// Returns false in the base class; subclasses override it to return true.
        /// </summary>
        public virtual bool PreventHyperspaceTimeout()
        {
            return false;
        }

        public virtual void Refresh(bool isManualRefresh)
        {

        }

        public virtual void UpdatePLNForPatient(GetPatientPLNsResponse getPLNResponse, bool foundNewNotification)
        {
        }

        public virtual void EventManager_NewMonitorEvent(object sender, Services.MonitorEvent ev)
        {
            return;
        }
        #region ISpecifyContexts implementation

        /// <summary>
        /// Handlers are stored by the context manager rather than by this window, so subscribing
        /// here is the same as subscribing to the manager.
        /// </summary>
        public event Action<object, WindowContext, WindowContext> ContextChanged
        {
            add
            {
                _contextManager.ContextChanged += value;
            }

            remove
            {
                _contextManager.ContextChanged -= value;
            }
        }

        public bool MatchesContext(WindowContext testingContext)
        {
            return _contextManager.MatchesContext(testingContext);
        }

        /// <summary>
        /// Maps the five named contexts one-to-one. Any other value, including None, becomes
        /// WindowContext.None.
        /// </summary>
        public WindowContext ConvertChildContextToContext(LayoutViewContext cumulativeContext)
        {
            switch (cumulativeContext)
            {
                case LayoutViewContext.Any:
                    return WindowContext.Any;

                case LayoutViewContext.AnyPreferOpen:
                    return WindowContext.AnyPreferOpen;

                case LayoutViewContext.Hidden:
                    return WindowContext.Hidden;

                case LayoutViewContext.Startup:
                    return WindowContext.Startup;

                case LayoutViewContext.Login:
                    return WindowContext.Login;

                default:
                    return WindowContext.None;
            }
        }

        /// <summary>
        /// The inverse of ConvertChildContextToContext for the same five values, so they
        /// round-trip. Anything else maps to LayoutViewContext.None.
        /// </summary>
        public LayoutViewContext ConvertContextToChildContext(WindowContext context)
        {
            switch (context)
            {
                case WindowContext.Any:
                    return LayoutViewContext.Any;

                case WindowContext.AnyPreferOpen:
                    return LayoutViewContext.AnyPreferOpen;

                case WindowContext.Hidden:
                    return LayoutViewContext.Hidden;

                case WindowContext.Startup:
                    return LayoutViewContext.Startup;

                case WindowContext.Login:
                    return LayoutViewContext.Login;

                default:
                    return LayoutViewContext.None;
            }
        }
        #endregion
    }
}
