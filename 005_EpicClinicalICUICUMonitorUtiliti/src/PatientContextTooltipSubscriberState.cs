using System;
using System.Windows;
using System.Windows.Threading;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    /// <summary>
    /// Simple DependencyObject used to hold values on a UIElement that has attached the PatientContextTooltipSubscriberBehavior.
    /// To make the PCT observe the element, see <see cref="PatientContextTooltipSubscriberBehavior.PatientContextTooltipSubscribedProperty"/>
    /// </summary>
    public class PatientContextTooltipSubscriberState : DependencyObject
    {
        /// <summary>
        /// Timer to instantiate tooltip from hover
        /// </summary>
        internal DispatcherTimer OnHoverTimer { get; set; }

        /// <summary>
        /// Timer to close tooltip
        /// </summary>
        internal DispatcherTimer OnLeaveTimer { get; set; }

        /// <summary>
        /// Identifies the protected region identifier dependency property.
        /// </summary>
        public static readonly DependencyProperty ProtectedRegionIdentifierProperty =
            DependencyProperty.Register("ProtectedRegionIdentifier", typeof(string), typeof(PatientContextTooltipSubscriberState), new PropertyMetadata(String.Empty));

        /// <summary>
        /// Gets or sets the protected region identifier that reduces the portion of the protected area from a patient banner to the protected region set on the anchor's 
        /// content.
        /// </summary>
        public string ProtectedRegionIdentifier
        {
            get { return (string)GetValue(ProtectedRegionIdentifierProperty); }
            set { SetValue(ProtectedRegionIdentifierProperty, value); }
        }

        /// <summary>
        /// Identifies the patient tooltip property.
        /// </summary>
        public static readonly DependencyProperty PatientContextProperty =
            DependencyProperty.Register("PatientContext", typeof(PatientDataContext), typeof(PatientContextTooltipSubscriberState));

        /// <summary>
        /// Gets or sets the patient identifier that the subscriber is bound to.
        /// </summary>
        public PatientDataContext PatientContext
        {
            get { return (PatientDataContext)GetValue(PatientContextProperty); }
            set { SetValue(PatientContextProperty, value); }
        }

        /// <summary>
        /// Identifies the context type dependency property.
        /// </summary>
        public static readonly DependencyProperty ContentIDProperty =
            DependencyProperty.Register("ContentID", typeof(string), typeof(PatientContextTooltipSubscriberState));

        /// <summary>
        /// Gets or sets the window type which is being held open by the subscriber
        /// </summary>
        public string ContentID
        {
            get { return (string)GetValue(ContentIDProperty); }
            set { SetValue(ContentIDProperty, value); }
        }

        /// <summary>
        /// Identifies the screen identifier dependency property.
        /// </summary>
        public static readonly DependencyProperty ScreenIdentifierProperty =
            DependencyProperty.Register("ScreenIdentifier", typeof(string), typeof(PatientContextTooltipSubscriberState));

        /// <summary>
        /// Screen identifier for unqiueness in the PatientContextManager
        /// </summary>
        public string ScreenIdentifier
        {
            get { return (string)GetValue(ScreenIdentifierProperty); }
            set { SetValue(ScreenIdentifierProperty, value); }
        }

        /// <summary>
        /// Preferred placement for the PCT window
        /// </summary>
        public PatientContextTooltipSubscriberBehavior.PreferredPlacement TooltipPlacement { get; set; }

        /// <summary>
        /// The last element to raise a UIElement.MouseOver event.
        /// </summary>
        public UIElement LastElementOver { get; internal set; }

        /// <summary>
        /// Specified that the anchor should highlighted when the tooltip is shown.
        /// </summary>
        public bool EnableAnchorHighlight { get; set; }

        /// <summary>
        /// Specifies that the anchor being observed is dynamic in nature.
        /// </summary>
        public bool AnchorIsDynamic { get; set; }

        /// <summary>
        /// Specifies that the owner of this state does not have a pin button in its UI.
        /// </summary>
        public bool DisablePinning { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public PatientContextTooltipSubscriberState()
        {
            // Hovering must last 600 ms before opening, and leaving waits 300 ms before closing;
            // re-entering within 300 ms stops the close timer.
            OnHoverTimer = new DispatcherTimer();
            OnHoverTimer.Interval = TimeSpan.FromMilliseconds(600);
            OnHoverTimer.Tick += OnHoverTimer_Tick;

            OnLeaveTimer = new DispatcherTimer();
            OnLeaveTimer.Interval = TimeSpan.FromMilliseconds(300);
            OnLeaveTimer.Tick += OnLeaveTimer_Tick;

            // Each state has its own timers, so elements that share one inherited state also share
            // its open and close delays.
            this.WasMouseDown = false;
        }

        /// <summary>
        /// Makes a request to close the tooltip.  If the tooltip was pinned, the tooltip will not close.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLeaveTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so the close request is made once per leave rather than
            // every 300 ms.
            OnLeaveTimer.Stop();
            // The request is not forced, so the manager may keep the popup open.
            PatientContextTooltipSubscriberBehavior.Manager.TryHidePatientContextTooltip(false, this.ScreenIdentifier, null);
        }

        /// <summary>
        /// Makes a request to open the tooltip if the mouse is still over the last element entered.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnHoverTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first so the open request is made at most once per entry.
            OnHoverTimer.Stop();
            if (LastElementOver == null) { return; }
            // The popup opens unpinned, and only if the pointer is still over the entered element
            // after 600 ms.
            if (LastElementOver.IsMouseOver)
            {
                PatientContextTooltipSubscriberBehavior.Manager.TryShowPatientContextTooltip(this);
            }
        }

        internal bool WasMouseDown { get; set; }

        /// <summary>
        /// Validate that there isn't a null reference for any of our vital properties.
        /// </summary>
        public bool IsValid
        {
            get
            {
                // All five values must be present; an empty patient DAT, content ID or screen
                // identifier makes the state invalid, and every pointer handler then does nothing.
                return PatientContext != null
                    && PatientContext.PatientID != null
                    && !String.IsNullOrEmpty(PatientContext.PatientDAT)
                    && !String.IsNullOrEmpty(ContentID)
                    && !String.IsNullOrEmpty(ScreenIdentifier);
            }
        }
    }
}
