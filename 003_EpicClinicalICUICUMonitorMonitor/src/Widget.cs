using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Epic.Clinical.ICU.ServiceObjects;
using Epic.Clinical.ICU.ICUMonitor.MonitorView.ViewModels;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.MonitorView
{
    /// <summary>
    /// Base of the dashboard's widgets (the widget libraries derive from it): a widget is built
    /// from its layout definition, asks for its data through its service commands (the patient
    /// data manager runs them), sits in a content frame of a layout column and reports the height
    /// it wants.
    /// </summary>
    public class Widget : UserControl, IContentFrameContent, ISpecifyContexts<WidgetContext>
    {
        public static readonly RoutedEvent RequestMonitorColumnResizeEvent = EventManager.RegisterRoutedEvent("RequestMonitorColumnResize", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Widget));
        /// <summary>Raised by content (a video) whose size changed, asking the widget around it to lay out again.</summary>
        public static readonly RoutedEvent RequestWidgetResizeEvent = EventManager.RegisterRoutedEvent("RequestWidgetResize", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Widget));
        public static readonly DependencyProperty ViewLocationProperty = DependencyProperty.RegisterAttached("ViewLocation", typeof(WidgetViewLocation), typeof(Widget), new FrameworkPropertyMetadata(WidgetViewLocation.Unknown, FrameworkPropertyMetadataOptions.Inherits));
        public static readonly DependencyProperty CurrentViewProperty = DependencyProperty.RegisterAttached("CurrentView", typeof(WidgetView), typeof(Widget), new FrameworkPropertyMetadata(WidgetView.Widget, FrameworkPropertyMetadataOptions.Inherits));

        private readonly ContextManager<WidgetContext, Widget> _contextManager;
        private double _desiredHeight;
        private bool _canSpotlight = true;

        public Widget(WidgetObject widgetObject, string screenIdentifier)
        {
            WidgetObject = widgetObject;
            ScreenIdentifier = screenIdentifier;
            HgmID = widgetObject?.HgmID;
            Services = new List<ServiceObject>();
            ServiceCommands = new List<MonitorServiceCommand>();
            ContentArrangements = new ObservableCollection<Arrangement>();
            ContentActionIcons = new ReadOnlyObservableCollection<ActionIconButtonViewModel>(new ObservableCollection<ActionIconButtonViewModel>());
            _contextManager = new ContextManager<WidgetContext, Widget>(this);
        }

        public static void SetViewLocation(DependencyObject element, WidgetViewLocation location)
        {
            element.SetValue(ViewLocationProperty, location);
        }

        public static WidgetViewLocation GetViewLocation(DependencyObject element)
        {
            return (WidgetViewLocation)element.GetValue(ViewLocationProperty);
        }

        /// <summary>
        /// The view (widget, button, spotlight, tab) of the widget an element belongs to.
        /// </summary>
        public static WidgetView GetCurrentView(DependencyObject element)
        {
            return (WidgetView)element.GetValue(CurrentViewProperty);
        }

        public WidgetObject WidgetObject { get; private set; }
        public string ScreenIdentifier { get; private set; }
        public string HgmID { get; private set; }

        /// <summary>
        /// The widget's data: one service object a command, filled by the patient data manager.
        /// </summary>
        public List<ServiceObject> Services { get; private set; }
        public List<MonitorServiceCommand> ServiceCommands { get; private set; }

        public WidgetView View
        {
            get { return GetCurrentView(this); }
            set { SetValue(CurrentViewProperty, value); NotifyPropertyChanged(nameof(View)); }
        }

        /// <summary>
        /// The element that holds the widget's content; its desired size is the room it needs.
        /// </summary>
        public FrameworkElement WidgetContainer { get { return this; } }

        /// <summary>
        /// The height the column gave the widget.
        /// </summary>
        public double AllocatedHeight { get; set; }

        /// <summary>
        /// The height the widget wants; a change asks the column to lay out again.
        /// </summary>
        public double DesiredHeight
        {
            get { return _desiredHeight; }
            set
            {
                _desiredHeight = value;
                RaiseEvent(new RoutedEventArgs(RequestMonitorColumnResizeEvent, this));
            }
        }

        public bool ArrangementIsAnimating { get; protected set; }
        public ObservableCollection<Arrangement> ContentArrangements { get; private set; }
        public ReadOnlyObservableCollection<ActionIconButtonViewModel> ContentActionIcons { get; private set; }
        public Arrangement CurrentArrangement { get; protected set; }
        public string FrameColor { get; protected set; }
        public string WaterMark { get; protected set; }
        public bool UseEllipsis { get; protected set; }
        public bool ShowEllipsis { get; protected set; }
        public bool BlockFrameInteraction { get; protected set; }
        public string HeaderTitle { get { return WidgetObject?.Title; } }
        public UIElement TransitionSafeContent { get { return this; } }
        public bool ShowRemoteRoomAlarm { get; protected set; }
        public object RemoteRoomAlarm { get; protected set; }

        public event PropertyChangedEventHandler PropertyChanged;

        public event Action<object, WidgetContext, WidgetContext> ContextChanged
        {
            add { _contextManager.ContextChanged += value; }
            remove { _contextManager.ContextChanged -= value; }
        }

        public bool MatchesContext(WidgetContext testingContext)
        {
            return _contextManager.MatchesContext(testingContext);
        }

        protected void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual void ChangeArrangement(Arrangement newArrangement)
        {
            CurrentArrangement = newArrangement;
            NotifyPropertyChanged(nameof(CurrentArrangement));
        }

        public virtual void ContentCleanup(CleanUpType type)
        {
            WidgetCleanup(type);
        }

        /// <summary>
        /// Resets the widget when its layout is cleaned up or unloaded.
        /// </summary>
        public virtual void WidgetCleanup(CleanUpType type)
        {
        }

        /// <summary>
        /// Offers a monitor event to the widget; beenHandled stops it going to the other widgets.
        /// </summary>
        public virtual void WidgetHandleEvent(MonitorEvent ev, out bool beenHandled)
        {
            beenHandled = false;
        }

        /// <summary>
        /// An action the layout asks of the widget (header height, spotlight mode, stretch, scale).
        /// </summary>
        public virtual void DoAction(CustomWidgetAction action, object[] parameters)
        {
        }

        public virtual void ClearVisual()
        {
        }

        public virtual void ManualRefresh()
        {
        }

        public virtual void RefreshOnDemandData()
        {
        }

        public void DisableSpotlightMode()
        {
            _canSpotlight = false;
        }

        /// <summary>
        /// Whether a zoom event for this widget may take it into the spotlight.
        /// </summary>
        public virtual bool CanZoom(MonitorEvent ev)
        {
            return _canSpotlight && ev != null && ev.Message == HgmID;
        }

        public virtual bool CanUnZoom(MonitorEvent ev)
        {
            return ev != null && ev.Message == HgmID;
        }
    }
}
