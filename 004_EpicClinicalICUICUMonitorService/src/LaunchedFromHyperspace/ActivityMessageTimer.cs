using System;
using System.Windows.Threading;

namespace Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace
{
    /// <summary>
    /// Coalesces activity into at most one Hyperspace message per 30 second tick, however many
    /// times Send is called in between.
    /// </summary>
    internal class ActivityMessageTimer : IActivityMessageTimer
    {
        bool _hasActivitySinceLastMessage;
        DispatcherTimer _sendActivityMessageTimer;
        private Action<HyperspaceMessagingManager.MessageIDs, string> _sendMessageWithIDToHyperspace;
        private Action<HyperspaceMessagingManager.MessageIDs, string> _sendMessageWithIDToClient;

        /// <summary>
        /// This constructor can be used for a very basic message sender, that doesn't do any real formatting/encrypting.
        /// Not particularly useful, but might be of some value.
        /// </summary>
        /// <param name="sendMessageToHyperspace"></param>
        public ActivityMessageTimer(Action<HyperspaceMessagingManager.MessageIDs, string> sendMessageToHyperspace, Action<HyperspaceMessagingManager.MessageIDs, string> sendMessageToClient)
        {
            _sendMessageWithIDToHyperspace = sendMessageToHyperspace;
            _sendMessageWithIDToClient = sendMessageToClient;
            // The timer starts on construction, so activity is reported without any separate call
            // to Start.
            Start();
        }

        /// <summary>
        /// Indicates that the IPICU has some sort of activity that needs to be sent to Hyperspace. Once this function is called, the timer will kick off sending a message later.
        /// </summary>
        public void Send()
        {
            // Only sets a flag; the message goes out on the next tick, so up to 30 seconds later.
            _hasActivitySinceLastMessage = true;
        }

        /// <summary>
        /// Starts the timer which will send activity messages every 30 seconds.
        /// </summary>
        public void Start()
        {
            // The timer is created lazily because Stop discards it; Start after Stop builds a new
            // timer and subscribes Tick again.
            if (_sendActivityMessageTimer == null)
            {
                _sendActivityMessageTimer = new DispatcherTimer();
                // 30 seconds, which must stay shorter than the interval at which Hyperspace times
                // the session out for inactivity.
                _sendActivityMessageTimer.Interval = new TimeSpan(0, 0, 30);
                _sendActivityMessageTimer.Tick += Tick;
                _sendActivityMessageTimer.Start();
            }
            else
            {
                // Restarting an existing timer that is already running has no further effect, so
                // repeated Start calls are harmless.
                _sendActivityMessageTimer.Start();
            }
        }
        /// <summary>
        /// Stops the activity message timer. This will cease activity messages to Hyperspace. Invoke start to resume.
        /// </summary>
        public void Stop()
        {
            if (_sendActivityMessageTimer != null)
            {
                // Tick is unsubscribed before the timer is dropped so that a later Start never
                // leaves two handlers attached.
                _sendActivityMessageTimer.Tick -= Tick;
                _sendActivityMessageTimer.Stop();
                _sendActivityMessageTimer = null;
            }
        }

        /// <summary>
        /// Ticks at a fixed interval (currently 30 seconds) and sends a message to Hyperspace that there has been monitor activity since the last tick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Tick(object sender, EventArgs e)
        {
            if (_hasActivitySinceLastMessage)
            {
                // The flag is cleared before sending, so activity reported while the send runs is
                // kept for the next tick.
                _hasActivitySinceLastMessage = false;
                // Only Hyperspace is told about activity; the client delegate is kept but never
                // called here.
                _sendMessageWithIDToHyperspace(HyperspaceMessagingManager.MessageIDs.IPICU_MONITOR_MONITOR_HAS_ACTIVITY, string.Empty);
            }
        }
    }
}
