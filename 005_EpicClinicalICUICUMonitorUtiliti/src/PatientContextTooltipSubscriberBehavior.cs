using System;
using System.Windows;
using System.Windows.Input;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    /// <summary>
    /// Class that implements the patient-context tooltip subscription within the behavior pattern (WPF attached property)
    /// </summary>
    public static class PatientContextTooltipSubscriberBehavior
    {
        /// <summary>
        /// Backing field for the touch-enabled state of the machine running the application
        /// </summary>
        private static bool? _IsTouchEnabled;

        /// <summary>
        /// Backing field for the PatientContextManager that we are using to communicate with the Plugin Window
        /// </summary>
        private static IPatientContextTooltipManager _Manager = null;

        /// <summary>
        /// Gets or sets the PCT Manager; returns a fake PCT Manager if none have been set.
        /// </summary>
        public static IPatientContextTooltipManager Manager 
        {
            // A fresh fake is built on every read while no manager is set, so calls made before
            // assignment are only logged and nothing is kept between them.
            get
            {
                if (_Manager == null)
                {
                    return new FakePatientContextTooltipManager();
                }
                return _Manager;

            }
            // The manager can be assigned once; after that, any further assignment throws,
            // including assigning null or the same instance again.
            set
            {
                // Assigning null while still unset leaves it unset, so a later real assignment
                // still succeeds.
                if (_Manager != null)
                {
                    throw new InvalidOperationException("Once assigned a PatientContextTooltipManager, the PCTManager object cannot be changed or removed from the PCT subsriber behavior");
                }
                _Manager = value;
            }
        }

        /// <summary>
        /// Getter and setter for whether this machine is touch enabled or not.
        /// </summary>
        public static bool IsTouchEnabled
        {
            // Reading before startup has set the touch state throws, and the subscription callback
            // reads it, so the state must be set before any element sets the subscribed property
            // to true.
            get
            {
                //Retrieve whether we have a touch screen plugged in or not.
                if (_IsTouchEnabled == null)
                {
                    throw new InvalidOperationException("Touch-screen state has not been set yet.");
                }
                return _IsTouchEnabled.Value;
            }
            // The state can be set once only; a second set throws even when the value is
            // unchanged.
            set
            {
                if (_IsTouchEnabled.HasValue)
                {
                    throw new InvalidOperationException("Cannot set touch-screen state more than once.");
                }
                _IsTouchEnabled = value;
            }
        }

        /// <summary>
        /// Identifies the patient-context tooltip subscribed attached property
        /// Information about the internal structure of the state can be found in <see cref="PatientContextTooltipSubscriberState"/>.
        /// </summary>
        public static readonly DependencyProperty PatientContextTooltipSubscribedProperty =
                                DependencyProperty.RegisterAttached("PatientContextTooltipSubscribed",
                                typeof(bool),
                                typeof(PatientContextTooltipSubscriberBehavior),
                                new UIPropertyMetadata(false, new PropertyChangedCallback(OnPatientContextWindowSubscribedPropertyChanged)));

        /// <summary>
        /// The state property inherits, so one state set on a container reaches every subscribed
        /// element below it.
        /// </summary>
        public static bool GetPatientContextTooltipSubscribed(UIElement element)
        {
            return (bool)element.GetValue(PatientContextTooltipSubscribedProperty);
        }

        public static void SetPatientContextTooltipSubscribed(UIElement item, bool value)
        {
            item.SetValue(PatientContextTooltipSubscribedProperty, value);
        }

        /// <summary>
        /// Identifies the patient-context tooltip subscriber behavior state attached property, which is an instance of <see cref="PatientContextTooltipSubscriberState"/>
        /// </summary>
        public static readonly DependencyProperty PatientContextTooltipSubscriberBehaviorStateProperty =
                                DependencyProperty.RegisterAttached("PatientContextTooltipSubscriberBehaviorState",
                                typeof(PatientContextTooltipSubscriberState),
                                typeof(PatientContextTooltipSubscriberBehavior),
                                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        public static PatientContextTooltipSubscriberState GetPatientContextTooltipSubscriberBehaviorState(UIElement element)
        {
            return element.GetValue(PatientContextTooltipSubscriberBehaviorStateProperty) as PatientContextTooltipSubscriberState;
        }

        public static void SetPatientContextTooltipSubscriberBehaviorState(UIElement item, PatientContextTooltipSubscriberState state)
        {
            item.SetValue(PatientContextTooltipSubscriberBehaviorStateProperty, state);
        }

        /// <summary>
        /// Fake PCT manager used when no PCT manager has been set
        /// </summary>
        private class FakePatientContextTooltipManager : IPatientContextTooltipManager
        {
            public void AddProtectedRegion(string screenIdentifier, string elementIdentifier, UIElement protectedElement)
            {
                Console.Out.WriteLine("If you see this message and are not running Unit Tests, you need to fix whatever called IPatientContextTooltipManager.AddProtectedRegion");
            }

            public void ApplicationActive()
            {
                Console.Out.WriteLine("If you see this message and are not running Unit Tests, you need to fix whatever called IPatientContextTooltipManager.ApplicationActive");
            }

            public void ClearConfigurationData(string screenIdentifier = "")
            {
                Console.Out.WriteLine("If you see this message and are not running Unit Tests, you need to fix whatever called IPatientContextTooltipManager.ClearConfigurationData");
            }

            public void ClearPatientData()
            {
                Console.Out.WriteLine("If you see this message and are not running Unit Tests, you need to fix whatever called IPatientContextTooltipManager.ClearPatientData");
            }

            public void ClearProtectedRegionCache(string screenIdentifier, string elementIdentifier = "")
            {
                Console.Out.WriteLine("If you see this message and are not running Unit Tests, you need to fix whatever called IPatientContextTooltipManager.ClearProtectedRegionCache");
            }

            public bool DynamicAnchorChanged(FrameworkElement newAnchor)
            {
                Console.Out.WriteLine("If you see this message and are not running Unit Tests, you need to fix whatever called IPatientContextTooltipManager.DynamicAnchorChanged");
                return false;
            }

            public void TryHidePatientContextTooltip(bool forceClose = false, string screenIdentifier = "", PatientDataContext patient = null)
            {
                Console.Out.WriteLine("If you see this message and are not running Unit Tests, you need to fix whatever called IPatientContextTooltipManager.TryHidePatientContextTooltip");
            }

            public void TryShowPatientContextTooltip(PatientContextTooltipSubscriberState state, bool pinned = false)
            {
                Console.Out.WriteLine("If you see this message and are not running Unit Tests, you need to fix whatever called IPatientContextTooltipManager.TryShowPatientContextTooltip");
            }
        }

        /// <summary>
        /// Enumeration denoting the proper placement of the PCT window with respect to its anchor element
        /// </summary>
        public enum PreferredPlacement
        {
            /// <summary>
            /// Place PCT window to the left or to the right of the anchor element
            /// </summary>
            LeftRight,

            /// <summary>
            /// Place PCT window to the top or to the bottom of the anchor element
            /// </summary>
            TopBottom
        }

        #region Called when caller wants to open the tooltip

        /// <summary>
        /// Called when the subscribed attached property changes; when set to true, hooks the mouse, touch and stylus
        /// events of the tooltip caller.
        /// </summary>
        /// <param name="depObj">The tooltip caller; must be of type <see cref="UIElement"/></param>
        /// <param name="e">The property change; its new value must be a <see cref="bool"/> set to true.</param>
        private static void OnPatientContextWindowSubscribedPropertyChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs e)
        {
            // Elements that are not UIElements are silently ignored.
            UIElement tooltipCaller = depObj as UIElement;
            if (tooltipCaller == null) { return; }

            //Check e.NewValue for a boolean subscribing to the PCT
            if (!(e.NewValue is bool) || !((bool)e.NewValue)) { return; }

            // Handlers are added every time the property becomes true and are never removed;
            // toggling false then true again attaches each handler a second time.
            tooltipCaller.PreviewMouseDown += OnPreviewMouseDown;
            tooltipCaller.PreviewMouseUp += OnPreviewMouseUp;

            tooltipCaller.TouchDown += OnTouchDown;
            tooltipCaller.TouchUp += OnTouchUp;
            
            tooltipCaller.StylusButtonDown += OnStylusDown;
            tooltipCaller.StylusButtonUp += OnStylusUp;

            // Hover open and close are wired only on non-touch machines, so on touch machines the
            // popup opens only through a press and release on the element.
            if (!IsTouchEnabled)
            {
                tooltipCaller.MouseLeave += OnMouseLeave;
                tooltipCaller.MouseEnter += OnMouseEnter;
            }
        }

        /// <summary>
        /// Called when a click, touch or stylus action ends, to denote the end of the user's action.
        /// </summary>
        /// <param name="sender">The object that the tooltip was placed on, acting the "start" of the tooltip</param>
        private static void UserEndClickAction(object sender)
        {
            // Nested elements inside a popup get a throwaway state with no patient, which fails
            // IsValid, so nothing inside a popup opens another one.
            PatientContextTooltipSubscriberState state = GetControllerState(sender);
            if (state == null || !state.IsValid)
            {
                return;
            }

            // The sender is a UIElement here because GetControllerState returned null for anything
            // else.
            UIElement anchor = sender as UIElement;
            lock (state)
            {
                // The popup opens pinned only when the press started on a subscribed element and
                // the pointer is still over this element at release; releasing elsewhere cancels
                // the click.
                if (anchor.IsMouseOver && state.WasMouseDown)
                {
                    Manager.TryShowPatientContextTooltip(state, true);
                }
                // The flag is cleared on every release, opened or not, so a later release without
                // a fresh press does nothing.
                state.WasMouseDown = false;
            }
        }

        /// <summary>
        /// Called when a click, touch or stylus action begins.
        /// </summary>
        /// <param name="sender">The object that the tooltip was placed on, acting the "start" of the tooltip</param>
        private static void UserStartClickAction(object sender)
        {
            PatientContextTooltipSubscriberState state = GetControllerState(sender);
            if (state == null || !state.IsValid)
            {
                return;
            }
            lock (state)
            {
                state.WasMouseDown = true;
            }
        }

        private static void OnStylusUp(object sender, StylusButtonEventArgs e)
        {
            UserEndClickAction(sender);
        }

        private static void OnStylusDown(object sender, StylusButtonEventArgs e)
        {
            UserStartClickAction(sender);
        }

        private static void OnTouchUp(object sender, TouchEventArgs e)
        {
            UserEndClickAction(sender);
        }

        private static void OnTouchDown(object sender, TouchEventArgs e)
        {
            UserStartClickAction(sender);
        }

        /// <summary>
        /// Called when a mouse click ends, to denote the end of the user's mouse click.
        /// </summary>
        /// <param name="sender">The object that the tooltip was placed on, acting the "start" of the tooltip</param>
        /// <remarks>Very similiar to UserEndClickAction above.</remarks>
        private static void OnPreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            UserEndClickAction(sender);
        }

        /// <summary>
        /// Called when a mouse click begins.
        /// </summary>
        /// <param name="sender">The object that the tooltip was placed on, acting the "start" of the tooltip</param>
        /// <remarks>It will start the tooltip render, but cancel if the mouse leaves the element.</remarks>
        private static void OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            UserStartClickAction(sender);
        }

        /// <summary>
        /// Called as soon as the mouse hovers over the object.  If OnMouseLeave is called immediately after OnMouseEnter,
        /// the timer that is created here is immediately cancelled again.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void OnMouseEnter(object sender, MouseEventArgs e)
        {
            // Skipping invalid states leaves the timers untouched, so an element without full
            // patient data never schedules an open.
            PatientContextTooltipSubscriberState state = GetControllerState(sender);
            if (state == null)
            {
                return;
            }
            if (!state.IsValid)
            {
                return;
            }
            lock (state)
            {
                // Recording the element lets the hover tick check that the pointer is still over
                // the element that was entered.
                state.LastElementOver = sender as UIElement;

                //Stop first, in case we had a mouse button down and then leave, before we could start.
                state.OnLeaveTimer.Stop();
                // Both timers are restarted from zero, so a pending close is cancelled and the 600
                // ms open delay is counted from this entry only.
                state.OnHoverTimer.Stop();

                //Start; if we enter and leave all in less than .6 seconds, we can cancel, since it was most
                //certainly too fast for a human actually hovering over it.
                state.OnHoverTimer.Start();
            }
        }

        /// <summary>
        /// Event called if the mouse leaves the object to which this Tooltip was placed.
        /// </summary>
        /// <param name="sender">The object that the tooltip was placed on, acting the "start" of the tooltip</param>
        /// <param name="e">inherited from event</param>
        private static void OnMouseLeave(object sender, RoutedEventArgs e)
        {
            // With an inherited state several elements share one set of timers, so leaving one and
            // entering another restarts them together.
            PatientContextTooltipSubscriberState state = GetControllerState(sender);
            if (state == null)
            {
                return;
            }
            if (!state.IsValid)
            {
                return;
            }
            lock (state)
            {
                // The last element is cleared only if it is the one being left, so a quick move
                // into a sibling that already entered is not lost.
                if (state.LastElementOver == sender as UIElement)
                {
                    state.LastElementOver = null;
                }

                //Cancel queued "start" action if we haven't started up the tooltip
                state.OnHoverTimer.Stop();

                //It is possible that we left the element before it started rendering.
                state.OnLeaveTimer.Stop();

                //Start our timer; evaluate if there is some leeway to accomodate passing a mouse over the button.
                state.OnLeaveTimer.Start();
            }
        }

        #endregion

        /// <summary>
        /// Returns null for non-UIElement senders and for elements with no state set.
        /// </summary>
        private static PatientContextTooltipSubscriberState GetControllerState(object sender)
        {
            UIElement elem = sender as UIElement;
            if (elem == null) { return null; }

            //Prevent the tooltips from nesting
            if (!GetInsidePatientContextTooltip(elem))             
            {
                return GetPatientContextTooltipSubscriberBehaviorState(elem);
            }
            // Inside a popup, a new state is returned each time with no patient, which never
            // passes IsValid.
            return new PatientContextTooltipSubscriberState() { PatientContext = null };
        }

        /// <summary>
        /// Identifies the inside patient context tooltip attached property
        /// </summary>
        public static readonly DependencyProperty InsidePatientContextTooltipProperty =
                                DependencyProperty.RegisterAttached("InsidePatientContextTooltip",
                                typeof(bool),
                                typeof(PatientContextTooltipSubscriberBehavior),
                                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));

        public static bool GetInsidePatientContextTooltip(UIElement element)
        {
            return (bool)element.GetValue(InsidePatientContextTooltipProperty);
        }

        public static void SetInsidePatientContextTooltip(UIElement item, bool value)
        {
            item.SetValue(InsidePatientContextTooltipProperty, value);
        }

        /// <summary>
        /// Identifies the highlight element for tooltip attached property.
        /// </summary>
        public static readonly DependencyProperty HighlightElementForTooltipProperty =
                                DependencyProperty.RegisterAttached("HighlightElementForTooltip",
                                typeof(bool),
                                typeof(PatientContextTooltipSubscriberBehavior),
                                new UIPropertyMetadata(false));

        public static bool GetHighlightElementForTooltip(UIElement element)
        {
            return (bool)element.GetValue(HighlightElementForTooltipProperty);
        }

        /// <summary>
        /// Modify the attached property value of the Tooltip caller, which will despite being named as UIElement, might well be a FrameworkElement
        /// </summary>
        /// <param name="item">must be UIElement</param>
        /// <param name="value"></param>
        public static void SetHighlightElementForTooltip(UIElement item, bool value)
        {
            item.SetValue(HighlightElementForTooltipProperty, value);
        }

        /// <summary>
        /// Modify the attached property value of the Tooltip caller, which will despite being named as UIElement, might well be a FrameworkElement
        /// </summary>
        /// <param name="item">must be UIElement</param>
        /// <param name="value"></param>
        /// <remarks>this method will not destroy bindings, since it only sets the current value of the dependency property</remarks>
        public static void SetHighlightElementForTooltipThatDoesNotDestroyBindings(UIElement item, bool value)
        {
            // SetCurrentValue changes the value without replacing a binding or local value set on
            // the element, unlike SetValue above.
            item.SetCurrentValue(HighlightElementForTooltipProperty, value);
        }
    }
}
