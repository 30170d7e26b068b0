#region Using Statements

using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using static Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.AppShell;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

#endregion //Using Statements.

namespace Epic.Clinical.ICU.ICUMonitor.MonitorView
{
    /// <summary>
    /// This is the base Layout class for the monitor.  It handles some important
    /// methods that will be common in the child trigger class types.
    /// It should only be referenced by a monitor subclass.
    /// </summary>
    public class Layout : Grid
    {
        #region Class Overrides Declarations
        /// <summary>
        /// This dependency property is an attached property that is used by Column Panel to set the maximum height
        /// percent of a widget in a column. 
        /// </summary>
        public static readonly DependencyProperty MaxHeightPercentProperty = DependencyProperty.RegisterAttached("MaxHeightPercent", typeof(int), typeof(Layout), new PropertyMetadata(0));

        /// <summary>
        /// This dependency property is an attached property that is used by Column Panel to set the minimum widget height for a widget in a column. 
        /// </summary>
        public static readonly DependencyProperty MinWidgetHeightProperty = DependencyProperty.RegisterAttached("MinWidgetHeight", typeof(double), typeof(Layout), new PropertyMetadata(0.0));

        /// <summary>
        /// Gets the MaxHeightPercent attached property of a widget.
        /// </summary>
        /// <param name="target">The control that needs its MaxHeightPercent property.</param>
        public static int GetMaxHeightPercent(DependencyObject target)
        {
            // The value is an integer percent of the column height. The default of 0 is read by
            // ColumnPanel as no cap. ColumnPanel reads it from the container's DataContext.
            return (int)target.GetValue(MaxHeightPercentProperty);
        }

        /// <summary>
        /// Sets the MaxHeightPercent attached property of a widget.
        /// </summary>
        /// <param name="target">The control that needs its MaxHeightPercent property.</param>
        /// <param name="value">The value to set the MaxHeightPercent to.</param>
        public static void SetMaxHeightPercent(DependencyObject target, int value)
        {
            target.SetValue(MaxHeightPercentProperty, value);
        }

        /// <summary>
        /// Gets the MinWidgetHeight attached property of a widget.
        /// </summary>
        /// <param name="target">The control that needs its MinWidgetHeight property.</param>
        public static double GetMinWidgetHeight(DependencyObject target)
        {
            // The value is in pixels. The default of 0 means no minimum. ColumnPanel reads it from
            // the container's DataContext.
            return (double)target.GetValue(MinWidgetHeightProperty);
        }

        /// <summary>
        /// Sets the MinWidgetHeight attached property of a widget.
        /// </summary>
        /// <param name="target">The control that needs its MinWidgetHeight property.</param>
        /// <param name="value">The value to set the MinWidgetHeight to.</param>
        public static void SetMinWidgetHeight(DependencyObject target, double value)
        {
            target.SetValue(MinWidgetHeightProperty, value);
        }
        #endregion //Class Overrides Declarations

        #region Class Declarations
        /// <summary>
        /// The context manager that keeps track of the contexts of the widgets in this layout.
        /// </summary>
        protected ContextManager<LayoutViewContext, MonitorShell, WidgetContext, Widget> _contextManager;

        protected List<ResourceDictionary> _themes;

        /// <summary>
        /// The names of the themes specified by the layout.
        /// </summary>
        protected string[] _themeNames;

        /// <summary>
        /// This is the widget creator for all of the new widgets
        /// </summary>
        public static Func<string, WidgetObject, string, Widget> CreateWidget { get; set; }

        /// <summary>
        /// String constant path to the widget class subdirectory
        /// </summary>
        private const string WIDGET_CLASS_RELATIVE_SUBPATH = "\\Widgets\\";

        /// <summary>
        /// The full path to the widget class subdirectory
        /// </summary>
        private string _widgetLibraryRootPath
        {
            get
            {
                // Widgets outside the shared library are loaded from the Widgets folder under the
                // application base directory.
                return AppDomain.CurrentDomain.BaseDirectory + WIDGET_CLASS_RELATIVE_SUBPATH;
            }
        }

        /// <summary>
        /// The collection of widgets in the layout (body widgets).
        /// </summary>
        public List<Widget> BodyWidgets { get; set; }

        /// <summary>
        /// The header widget in the layout.
        /// </summary>
        public Widget HeaderWidget { get; set; }

        /// <summary>
        /// Miscellaneous widgets such as popups/communication windows, etc.
        /// </summary>
        public Widget FooterWidget { get; set; }

        /// <summary>
        /// Stores the widgets declared/specified by the layout admin as well as the
        /// attached properties such as Column and MaxHeightPercent. This is used by
        /// the column panel to create new columns and group the widgets based on 
        /// what's specified by the layout admin.
        /// </summary>
        protected Dictionary<Widget, WidgetDetails> BodyWidgetDetails;

        /// <summary>
        /// This event is raised to indicate that the layout is about to be refreshed.
        /// </summary>
        public event EventHandler BeginRefresh;

        /// <summary>
        /// This event is raised to indicate that the layout has just been refreshed.
        /// </summary>
        public event EventHandler Refreshed;

        /// <summary>
        /// The theme currently in use by the layout.
        /// </summary>
        public int CurrentTheme { get; set; }

        /// <summary>
        /// The screen the layout is on.
        /// </summary>
        public string ScreenIdentifier { get; protected set; }

        /// <summary>
        /// The orientation of the window the layout is shown in.
        /// </summary>
        public virtual WindowOrientation Orientation { get; set; }

        /// <summary>
        /// Tells the widgets that handle display stretching whether the layout width is scaled down.
        /// </summary>
        public bool IsWidthScaledDown
        {
            set
            {
                // This setter does nothing before a context manager is supplied or after
                // CleanLayout has cleared it.
                if (_contextManager == null)
                {
                    return;
                }

                foreach (Widget widget in _contextManager.ChildrenWithAnyContext(WidgetContext.DisplayStretching))
                {
                    // The value reaches only the widgets registered with the DisplayStretching
                    // context.
                    widget.DoAction(CustomWidgetAction.SetDisplayIsStretched, new object[] { value });
                }
            }
        }

        /// <summary>
        /// Passes the scale of the view box on to the widgets that handle view box scaling.
        /// </summary>
        public double ViewBoxScale
        {
            set
            {
                if (_contextManager == null)
                {
                    // Same rule as above: it does nothing without a context manager.
                    return;
                }

                foreach (Widget widget in _contextManager.ChildrenWithAnyContext(WidgetContext.ViewBoxScaling))
                {
                    widget.DoAction(CustomWidgetAction.SetViewBoxScale, new object[] { value });
                }
            }
        }

        protected PatientDataManager _PDM;
        
        /// <summary>
        /// The patient data manager to use with the layout.
        /// </summary>
        public PatientDataManager PDM
        {
            get
            {
                return _PDM;
            }
            set
            {
                //Remove old handlers
                DetachPDMHandlers();
                
                //Set the new PDM and add new handlers
                _PDM = value;
                AttachPDMHandlers();
            }
        }
        #endregion Class Declarations

        #region Constructors
        /// <summary>
        /// Creates an empty layout.
        /// </summary>
        public Layout()
        {
            BodyWidgets = new List<Widget>();
            BodyWidgetDetails = new Dictionary<Widget, WidgetDetails>();
        }

        /// <summary>
        /// This is the main constructor for the base layout class.
        /// This constructor accepts the loadDashboardLayoutResponse 
        /// object so it can determine what widgets it should be 
        /// creating as 'Body Widgets' etc.  It also reads in a screen
        /// identifier to pass to all new widget objects it is about
        /// to create.  Every widget created is added to the 
        /// ContextManager.
        /// </summary>
        /// <param name="layoutInfo">Object returned from ICU, using DashboardService.LoadDashboardLayoutInfo</param>
        /// <param name="screenIdentifier">The screen the widget is on</param>
        /// <param name="spotlightWidgetID">SpotlightWidgetID indicates the widget to open in zoomed mode this monitors</param>
        /// <param name="spotlightParams">SpotlightParams are the parameters to be passed into the zoomed widget</param>
        /// <param name="orientation">Used to determine the proper layout specified by the layout file</param>
        /// <param name="contextManager">The context manager that keeps track of the contexts of widgets in this dashboard</param>
        public Layout(LoadDashboardLayoutResponse layoutInfo, string screenIdentifier, string spotlightWidgetID,
            Dictionary<string, string> spotlightParams, WindowOrientation orientation,
            ContextManager<LayoutViewContext, MonitorShell, WidgetContext, Widget> contextManager) : this()
        {
            // The check comes before anything is built, so a layout never holds widgets without a
            // manager.
            _contextManager = contextManager;
            if (_contextManager == null)
            {
                throw new Exception("You must provide a ContextManager when constructing a new Layout");
            }

            // The constructor does not use layoutInfo for null checks, so a null layoutInfo fails
            // at the first member access.
            _themeNames = layoutInfo.Themes;
            _themes = new List<ResourceDictionary>();

            ScreenIdentifier = screenIdentifier;
            Orientation = orientation;

            // Header and footer are null when their definition has no DLL or class name, or when
            // loading fails.
            HeaderWidget = BuildWidget(layoutInfo.Header, WidgetViewLocation.Header);

            FooterWidget = BuildWidget(layoutInfo.Footer, WidgetViewLocation.Footer);

            // HEADER Widget needs special treatment to include resize to Header Height.
            if (HeaderWidget != null)
            {
                // Pass header height param to the header widget
                HeaderWidget.DoAction(CustomWidgetAction.SetHeaderHeight, new object[] { layoutInfo.HeaderHeight });

                // Disable spotlight for all Header Widgets
                HeaderWidget.DisableSpotlightMode();

                // Header and footer are registered with the manager, but they are not added to
                // BodyWidgets.
                _contextManager.AddContextChild(HeaderWidget);
            }

            if(FooterWidget != null)
            {
                // Disable spotlight for all Footer Widgets
                FooterWidget.DisableSpotlightMode();

                _contextManager.AddContextChild(FooterWidget);
            }

            if (layoutInfo.Widgets == null)
            {
                // Without body widget definitions, the layout holds only the header and the
                // footer.
                return;
            }

            // Loop through all the body widgets in order to create them and initialize everything
            foreach (WidgetObject widgetObj in layoutInfo.Widgets)
            {
                // The spotlight widget is matched by HgmID. Its parameters are rewritten in place
                // in the passed-in definition, so the caller's object is changed too.
                if (!string.IsNullOrEmpty(spotlightWidgetID) && spotlightWidgetID == widgetObj.HgmID)
                {
                    if (spotlightParams != null && spotlightParams.Count > 0)
                    {
                        for (int i = 0; i < widgetObj.Parameters.Length; i++)
                        {
                            widgetObj.Parameters[i] = OverrideParamValue(widgetObj.Parameters[i], spotlightParams);
                        }
                    }

                    // This flag marks the widget to open in spotlight (zoomed) mode.
                    widgetObj.RequestLaunchInSpotlight = true;
                }

                Widget widget = BuildWidget(widgetObj, WidgetViewLocation.Body);
                // Body widgets that fail to build are skipped, and the rest are still created.
                if (widget != null)
                {
                    _contextManager.AddContextChild(widget);
                    BodyWidgets.Add(widget);
                    WidgetDetails widgetDetails = new WidgetDetails();
                    // Columns are one-based in the layout definition and zero-based in
                    // WidgetDetails.
                    widgetDetails.Column = widgetObj.Column - 1;
                    widgetDetails.MaxHeightPercent = widgetObj.MaxHeightPercent;
                    BodyWidgetDetails.Add(widget, widgetDetails);
                }
            }
        }
        #endregion //Constructors.

        #region Overrides
        /// <summary>
        /// This method takes a certain widgetObject and creates the widget it describes,
        /// either through the widget creator or from the widget's own library.
        /// </summary>
        /// <param name="widgetObject">Information for a single widget.</param>
        /// <param name="viewLocation">Figure out if widget is header widget vs body</param>
        /// <returns>the new widget created from the given widget object.</returns>
        public Widget BuildWidget(WidgetObject widgetObject, WidgetViewLocation viewLocation = WidgetViewLocation.Unknown)
        {
            // Spaces are removed from both names. If either name ends up empty, no widget is built
            // and no message is shown.
            string className = widgetObject.ClassName.Replace(" ", "");
            string dllName = widgetObject.DLLName.Replace(" ", "");

            if (dllName.Length > 0 && className.Length > 0)
            {
                try
                {
                    Widget widget = null;
                    // The case-insensitive match sends the shared widget library through the
                    // CreateWidget delegate. Every other DLL is loaded by file name from the
                    // Widgets folder.
                    if (dllName.ToLower() == "epic.clinical.icu.icumonitor.widgetlibrary")
                    {
                        widget = CreateWidget.Invoke(dllName + "." + className, widgetObject, ScreenIdentifier);
                    }
                    else
                    {
                        // Load the widget from its own library in the widget subdirectory
                        Assembly widgetAssembly = Assembly.LoadFrom(_widgetLibraryRootPath + dllName + ".dll");
                        // The full type name is the DLL name plus the class name. The type must
                        // have a (WidgetObject, string) constructor. If the type is not found,
                        // CreateInstance throws and the catch below handles it. A type that is not
                        // a Widget gives null.
                        widget = Activator.CreateInstance(widgetAssembly.GetType(dllName + "." + className), new object[] { widgetObject, ScreenIdentifier }) as Widget;
                    }

                    if (widget != null)
                    {
                        Widget.SetViewLocation(widget, viewLocation);
                    }

                    return widget;
                }
                catch (Exception ex)
                {
                    // A load failure is both shown to the user and logged, and then null is
                    // returned so the caller skips the widget.
                    App.ShowMessageBox(String.Format(Properties.Resources.WidgetLoadError, dllName, className, App.GetErrorTextFromException(ex)), Properties.Resources.ErrorMessageHeader, MessageBoxButton.OK, MessageBoxImage.Warning);
                    MessageLogging.Log(String.Format(Properties.Resources.WidgetLoadError, dllName, className, App.GetErrorTextFromException(ex)), TraceEventType.Error, false);
                }
            }

            //Return null if the widget was not created
            return null;
        }

        /// <summary>
        /// Overrides the specified Parameters with those defined in overridingValues
        /// </summary>
        /// <param name="parameters">List of parameters to modify</param>
        /// <param name="overridingValues">Values to replace the specified parameters.
        /// This is a name value pair dictionary</param>
        private string OverrideParamValue(string parameters, Dictionary<string, string> overridingValues)
        {
            // Parameters have the form name=value, joined with '^'. For example, "A=1^B=2" with an
            // override of B to 5 becomes "A=1^B=5".
            if (!string.IsNullOrEmpty(parameters))
            {
                // Split parameter string into the collection of parameters
                string[] allParams = parameters.Split('^');

                foreach (string param in allParams)
                {
                    // Verify param is not empty ("")
                    if (!string.IsNullOrEmpty(param))
                    {
                        // Split param into an array containing the ParamName, ParamValue
                        string[] splitParam = param.Split('=');
                        // Only the first two '=' parts are used. Pairs with an empty name or an
                        // empty value are left as they are.
                        if (splitParam.Length > 1 && !string.IsNullOrEmpty(splitParam[0]) && !string.IsNullOrEmpty(splitParam[1]))
                        {
                            // If the overridingValues dictionary has a ParamName that matches this param, set its value to the value provided by the dictionary
                            if (overridingValues.ContainsKey(splitParam[0]))
                            {
                                string oldParam = splitParam[0] + "=" + splitParam[1];
                                string newParam = splitParam[0] + "=" + overridingValues[splitParam[0]];
                                // Replace changes every occurrence of the pair's text anywhere in
                                // the string.
                                parameters = parameters.Replace(oldParam, newParam);
                            }
                        }
                    }
                }
            }
            return parameters;
        }

        /// <summary>
        /// This method raises the BeginRefresh event.
        /// </summary>
        protected virtual void PatientDataManger_BeginDataLoad(object sender, EventArgs e)
        {
            // The null check covers the case with no subscribers. The layout is passed as the
            // sender and the event args are null.
            if (BeginRefresh != null)
            {
                BeginRefresh(this, null);
            }
        }

        /// <summary>
        /// This method raises the Refreshed event.
        /// </summary>
        protected virtual void PatientDataManger_AllDataLoaded(object sender, EventArgs e)
        {
            if (Refreshed != null)
            {
                Refreshed(this, null);
            }
        }

        /// <summary>
        /// This method forwards a ShowTransitionSafeContent invocation on to any child widgets.
        /// This allows us to do things like hide phi damaging content while widgets are fading into view.
        /// </summary>
        /// <param name="showSafe"></param>
        public virtual void ShowTransitionSafeContent(bool showSafe)
        {
            if (_contextManager != null)
            {
                // While FadingIn is set as a layout context, widgets can hide content that should
                // not show during the fade.
                if (showSafe)
                {
                    _contextManager.AddContext(LayoutViewContext.FadingIn);
                }
                else
                {
                    _contextManager.RemoveContext(LayoutViewContext.FadingIn);
                }
            }
        }

        /// <summary>
        /// This method us used to respond to the image finished fading in event.
        /// </summary>
        public void FinishFadeIn(object sender, EventArgs args)
        {
            // The fade has ended, so the FadingIn context is removed.
            ShowTransitionSafeContent(false);
        }

        /// <summary>
        /// This method clears all overall visual elements of the view.
        /// This means removing all widgets from their visual elements.
        /// 
        /// This call does not necessarily remove the widgets.  Widgets are cleaned up
        /// as the layout is actually cleaned up.
        /// </summary>
        public virtual void ClearVisual()
        {
        }

        /// <summary>
        /// This method will clean up everything within the layout.
        /// This is necessary to make sure we clean up after potential memory leaks.
        /// </summary>
        public virtual void CleanLayout()
        {
            // Clean up events
            DetachPDMHandlers();
            // Header and footer are cleaned up along with the body widgets.
            List<Widget> allWidgets = new List<Widget>(BodyWidgets);

            if (HeaderWidget != null)
            {
                allWidgets.Add(HeaderWidget);
            }

            if (FooterWidget != null)
            {
                allWidgets.Add(FooterWidget);
            }

            //loop through all the widgets to clean them up
            foreach (Widget bodyWidget in allWidgets)
            {
                if (_contextManager != null)
                {
                    //remove the widget from the context manager
                    _contextManager.RemoveContextChild(bodyWidget);
                }

                bodyWidget.WidgetCleanup(CleanUpType.CleanLayout);
            }

            // With no manager, later refresh events and the scale setters do nothing.
            _contextManager = null;
        }

        /// <summary>
        /// this method passes a screenLockChanged invocation to the widgets that are open
        /// </summary>
        /// <param name="isLocked"></param>
        public virtual void ScreenLock(bool isLocked)
        {
        }

        /// <summary>
        /// This method handles a Monitor Event coming from the services architecture and
        /// forwards it to one or more widgets via the HandleEvent method for that widget.
        /// This method uses the context manager to determine which widgets in the layout
        /// handle which events.
        /// </summary>
        /// <param name="ev">Event to handle</param>
        public virtual void HandleEvent(MonitorEvent ev)
        {
            bool beenHandled = false;
            IEnumerable<Widget> widgets = null;
            // Refresh events go to every widget that currently has the Body context. All other
            // events go to BodyWidgets in build order.
            switch (ev.EventType)
            {
                case MonitorEventTypes.RefreshDataOnce:
                case MonitorEventTypes.RefreshDataPeriodic:
                case MonitorEventTypes.TouchLessRefreshData:
                case MonitorEventTypes.VisuallyRefreshData:
                case MonitorEventTypes.ForcedRefreshData:
                    if (_contextManager == null)
                    {
                        // After CleanLayout, refresh events are dropped.
                        return;
                    }
                    widgets = _contextManager.ChildrenWithContext(WidgetContext.Body);
                    break;
                default:
                    widgets = BodyWidgets;
                    break;
            }

            foreach (Widget bodyWidget in widgets)
            {
                bodyWidget.WidgetHandleEvent(ev, out beenHandled);
                if (beenHandled)
                {
                    // The first widget that reports the event as handled stops delivery to the
                    // rest.
                    break;
                }
            }
        }

        /// <summary>
        /// This method is stubbed out in the base class to allow this
        /// functionality only in specific/more complex layout types.
        /// </summary>
        public virtual void ZoomWidget(Widget widget, string eventMessage = "")
        {

        }

        /// <summary>
        /// This method is stubbed out in the base class to allow this
        /// functionality only in specific/more complex layout types.
        /// </summary>
        public virtual void UnZoom()
        {

        }

        /// <summary>
        /// This method is stubbed out in the base class to allow this
        /// functionality only in specific/more complex layout types.
        /// </summary>
        public virtual void ManualRefresh()
        {

        }

        /// <summary>
        /// This method is stubbed out in the base class to allow this
        /// functionality only in specific/more complex layout types.
        /// </summary>
        public virtual void ResetIdleTimer()
        {

        }

        /// <summary>
        /// This method adds any necessary event handlers between the layout
        /// and the various component parts of the PDM
        /// </summary>
        private void AttachPDMHandlers()
        {
            // The handlers are attached to the manager currently stored in PDM, which the setter
            // has just replaced.
            if (PDM != null)
            {
                PDM.BeginDataLoad += new EventHandler(PatientDataManger_BeginDataLoad);
                PDM.AllDataLoaded += new EventHandler(PatientDataManger_AllDataLoaded);
            }
        }

        /// <summary>
        /// This method removes the event handlers between the layout and the
        /// various components parts of the PDM
        /// </summary>
        private void DetachPDMHandlers()
        {
            if (PDM != null)
            {
                // Removing a handler that is not attached has no effect, so calling this twice is
                // harmless.
                PDM.BeginDataLoad -= new EventHandler(PatientDataManger_BeginDataLoad);
                PDM.AllDataLoaded -= new EventHandler(PatientDataManger_AllDataLoaded);
            }
        }
        #endregion //Overrides.
    }

    /// <summary>
    /// A class that basically acts like a Key Value property - matching column number and max height 
    /// percent to a specific widget
    /// </summary>
    public class WidgetDetails
    {
        /// <summary>
        /// The column number to be specified in the layout file
        /// </summary>
        public int Column { get; set; }

        /// <summary>
        /// The max height of a single widget in a column as a percentage of the 
        /// column height
        /// </summary>
        public int MaxHeightPercent { get; set; }
    }
}
