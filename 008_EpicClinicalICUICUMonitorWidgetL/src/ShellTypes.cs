using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.ViewModels;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    /// <summary>
    /// The application's two text sizes.
    /// </summary>
    public enum MonitorFontSize
    {
        Normal,
        DefaultFontSize = Normal,
        LargeFontSize
    }

    /// <summary>
    /// Buttons a monitor message box or pop-up shows.
    /// </summary>
    public enum ButtonType
    {
        None,
        OK,
        CloseOnly,
        YesNo,
        OKAndCopy,
        CloseAndCopy
    }

    /// <summary>
    /// Kinds of user notification the server sends.
    /// </summary>
    public enum UserNotificationType
    {
        Alert,
        PatientAlert,
        DeviceAlert,
        OrganizationalAlert,
        NurseCall,
        EngineRestartLostData
    }

    /// <summary>
    /// A window that can be placed on a screen.
    /// </summary>
    public interface IWindowPlacement
    {
        string ScreenIdentifier { get; set; }

        void PlaceWindowOnScreen(System.Windows.Forms.Screen screen);
    }

    /// <summary>
    /// The view a window shows: it carries view contexts up to its window, and announces when its
    /// content is about to change. The notifications shown in the views are kept here for all of
    /// them: patient-list notifications per patient, user notifications by notification ID.
    /// </summary>
    public class LayoutView : UserControl, ISpecifyContexts<LayoutViewContext>
    {
        public static readonly RoutedEvent ContentChangingEvent = EventManager.RegisterRoutedEvent("ContentChanging", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(LayoutView));

        public static Dictionary<PatientIdentification, List<PatientListNotificationViewModel>> PLNotifications { get; } = new Dictionary<PatientIdentification, List<PatientListNotificationViewModel>>();

        public static Dictionary<string, BaseUserNotificationViewModel> UserNotifications { get; } = new Dictionary<string, BaseUserNotificationViewModel>();

        private ContextManager<LayoutViewContext, LayoutView> _viewContextManager;
        protected string _screenIdentifier;

        public LayoutView() : this(null)
        {
        }

        public LayoutView(string screenIdentifier)
        {
            _screenIdentifier = screenIdentifier;
            GenerateContextManager();
        }

        /// <summary>
        /// Creates the manager of this view's contexts; a view whose children carry contexts of
        /// their own makes its own manager, and then hands out its events too.
        /// </summary>
        protected virtual void GenerateContextManager()
        {
            _viewContextManager = new ContextManager<LayoutViewContext, LayoutView>(this);
        }

        public virtual event Action<object, LayoutViewContext, LayoutViewContext> ContextChanged
        {
            add { _viewContextManager.ContextChanged += value; }
            remove { _viewContextManager.ContextChanged -= value; }
        }

        public virtual bool MatchesContext(LayoutViewContext testingContext)
        {
            return _viewContextManager.MatchesContext(testingContext);
        }

        /// <summary>
        /// Lets a view drop what it keeps for its content when that content is unloaded.
        /// </summary>
        public virtual void CleanUpOnViewUnload()
        {
        }
    }
}
