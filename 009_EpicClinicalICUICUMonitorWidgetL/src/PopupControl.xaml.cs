/*
 * Shows one child element inside a border and can close itself after an idle interval. With the
 * interval constructor, opening the popup or calling ResetTimer restarts a DispatcherTimer, and
 * each tick closes the popup unless the mouse is over it. When the app uses a keystroke login
 * device, key presses are re-raised on the owner window, which SetOwningWindow has to supply
 * first. Opening with no child closes the popup at once, and Quit clears the child, closes the
 * popup and unhooks the tick handler.
 */
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    /// <summary>
    /// Interaction logic for PopUpControl.xaml
    /// </summary>
    public partial class PopupControl
    {
        public bool EnableTimer { get; set; }
        public double TimerInterval { get; set; }
        public bool IsChildSet { get; set; }
        /// <summary>
        /// Receives forwarded key events; it stays null until SetOwningWindow is called.
        /// </summary>
        private Window _owner;
        /// <summary>
        /// Flag that determines whether keystroke input will be forwarded to the owning window
        /// </summary>
        private bool _forwardKeystrokes;
        private DispatcherTimer _closeTimer;
        private const double TIMERINTERVAL = 10;  // seconds

        #region Constructors
        public PopupControl()
        {
            InitializeComponent();
            // EnableTimer is still false here, so InitTimer creates the timer without setting its
            // interval or attaching the tick handler, and popups built this way do not close
            // themselves.
            InitTimer(TIMERINTERVAL);
            this.Opened += PopupControl_Opened;
            this.Closed += Close;
            bool usingKeystrokeLogin = AppShell.App?.UsingKeystrokeLoginDevice ?? false;

            if (usingKeystrokeLogin)
            {
                _forwardKeystrokes = true;
                this.PreviewKeyDown += PopupControl_PreviewKeyDown;
            }
        }

        public PopupControl(double timerInterval)
        {
            InitializeComponent();
            // This must be set before InitTimer, which only sets the interval and hooks
            // Executeclose when EnableTimer is true.
            EnableTimer = true;
            InitTimer(timerInterval);
            this.Opened += PopupControl_Opened;
            // Closing by any route also stops the timer through ExecuteClose.
            this.Closed += Close;

            bool usingKeystrokeLogin = AppShell.App?.UsingKeystrokeLoginDevice ?? false;
            if (usingKeystrokeLogin)
            {
                _forwardKeystrokes = true;
                this.PreviewKeyDown += PopupControl_PreviewKeyDown;
            }
        }

        /// <summary>
        /// Re-raises the same key event arguments on the owner, so the owner handles keys typed
        /// while the popup has focus; without an owner the key is only logged.
        /// </summary>
        private void PopupControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (_owner == null)
            {
                MessageLogging.Log("Cannot forward keystroke input from PopupControl.  Owning window not set.",
                    TraceEventType.Error);
                return;
            }

            // Forward the event to the Owner Window.
            _owner.RaiseEvent(e);
        }

        /// <summary>
        /// Sets the owning window 
        /// </summary>
        /// <param name="owner">Owning window</param>
        /// <returns>Returns nothing</returns>
        public void SetOwningWindow(Window owner)
        {
            try
            {
                _owner = owner;
            }
            catch (Exception ex)
            {
                MessageLogging.Log("Error setting owner for PopupControl: " + ex.Message, TraceEventType.Error);
            }
            finally
            {
                // Logs only when forwarding is on, because a missing owner then drops keystrokes.
                if (_owner == null && _forwardKeystrokes)
                {
                    MessageLogging.Log("Owning window for PopupControl set to null", TraceEventType.Error);
                }
            }
        }
        #endregion

        private void InitTimer(double timerInterval)
        {
            _closeTimer = new DispatcherTimer();
            TimerInterval = timerInterval;
            if (EnableTimer)
            {
                // For example, a timerInterval of 10 gives a ten-second tick.
                _closeTimer.Interval = TimeSpan.FromSeconds(TimerInterval);
                _closeTimer.Tick += Executeclose;
            }
        }

        public void ResetTimer()
        {
            if ((EnableTimer) && (IsOpen))
            {
                // Stopping before starting restarts the countdown from the full interval instead
                // of continuing the current one.
                _closeTimer.Stop();
                _closeTimer.Start();
            }
        }

        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);
        }

        private void PopupControl_Opened(object sender, EventArgs e)
        {
            if (PopupBorder.Child == null)
            {
                // A popup with no content is closed as soon as it opens.
                IsOpen = false;
            }

            //Start the timer when Popup opens up to perform any action
            if (EnableTimer)
            {
                _closeTimer.Stop();
                _closeTimer.Start();
            }
        }

        public void SetChild(UIElement child)
        {
            PopupBorder.Child = child;
            if (child == null)
            {
                IsChildSet = false;
            }
            else
            {
                IsChildSet = true;
            }
        }

        public void RemoveChild()
        {
            PopupBorder.Child = null;
            IsChildSet = false;
        }
        private void ExecuteClose()
        {
            _closeTimer.Stop();
            IsOpen = false;
        }

        //Close the PopUp Control if Elapsed
        private void Executeclose(object sender, EventArgs e)
        {
            if (IsMouseOver)
            {
                // The timer keeps running, so the close is tried again on the next tick after the
                // mouse leaves.
                return;
            }

            ExecuteClose();
        }

        //Close the Popup Control 
        private void Close(object sender, EventArgs e)
        {
            ExecuteClose();
        }


        public void Quit()
        {
            RemoveChild();
            ExecuteClose();
            // Unhooking the tick handler keeps the timer from closing the popup again after Quit.
            _closeTimer.Tick -= Executeclose;
        }
    }
}
