using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace.Adapters;

namespace Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace
{
    /// <summary>
    /// Handles incoming, decrypted messages from Hyperspace
    /// </summary>
    internal class HyperspaceMessageHandler : IMessageHandler
    {
        private readonly IServicesAdapter _servicesAdapter;

        /// <summary>
        /// Both stay null until INITIALIZE_AFTER_LAUNCH arrives, so any user or department check
        /// before that compares against null.
        /// </summary>
        private string _initialUserID;
        private string _initialDepartmentID;
        /// <summary>
        /// Once set, this is never cleared; later workspace activations and repeated shutdown
        /// requests are dropped.
        /// </summary>
        private bool _isMonitorShuttingDown;

        private const char LAYOUT_SEPARATOR = '~';

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="servicesAdapter"></param>
        public HyperspaceMessageHandler(IServicesAdapter servicesAdapter)
        {
            if (servicesAdapter == null)
            {
                throw new ArgumentNullException("servicesAdapter");
            }

            _servicesAdapter = servicesAdapter;
        }

        /// <summary>
        /// IDs other than the five listed are ignored without any message.
        /// </summary>
        public void HandleMessage(IMessage message)
        {
            switch (message.MessageID)
            {
                case HyperspaceMessagingManager.MessageIDs.IPICU_MONITOR_WORKSPACE_ACTIVATED:
                    WorkspaceActivated(message);
                    break;
                case HyperspaceMessagingManager.MessageIDs.IPICU_MONITOR_USER_CHANGED:
                    UserChanged(message);
                    break;
                case HyperspaceMessagingManager.MessageIDs.IPICU_MONITOR_DESKTOP_LOCKED:
                    DesktopLocked();
                    break;
                case HyperspaceMessagingManager.MessageIDs.IPICU_MONITOR_DESKTOP_UNLOCKED:
                    DesktopUnlocked(message);
                    break;
                case HyperspaceMessagingManager.MessageIDs.IPICU_MONITOR_INITIALIZE_AFTER_LAUNCH:
                    LaunchSucceededResponse(message);
                    break;
            }
        }

        /// <summary>
        /// Presents the Monitor to the user, this message can also be used to change the viewed patient and users.
        /// </summary>
        /// <param name="hsMessage"></param>
        private void WorkspaceActivated(IMessage hsMessage)
        {
            // Every field is read with the indexer, so a message missing any of them throws before
            // any state changes.
            string patient = hsMessage.Data[IMessage.DataFields.Patient];
            string userID = hsMessage.Data[IMessage.DataFields.UserID];
            string userToken = hsMessage.Data[IMessage.DataFields.UserToken];
            string departmentID = hsMessage.Data[IMessage.DataFields.DepartmentID];

            // A user or department change takes priority: the workspace is not activated, and a
            // shutdown request is sent instead.
            if (!ShutDownIfUserOrDepartmentHasChanged(userID, departmentID))
            {
                // Covers a shutdown already under way for another reason, such as no valid
                // layouts.
                if (_isMonitorShuttingDown)
                {
                    // While the Monitor is shutting down it should ignore any other
                    // incoming events. 
                    return;
                }

                _servicesAdapter.ActivateWorkspace(patient, userID, userToken);
            }
        }

        /// <summary>
        /// Shuts down the Monitor if the current user or department does not match the user or department when the Monitor originally launched.
        /// </summary>
        /// <param name="hsMessage"></param>
        private void UserChanged(IMessage hsMessage)
        {
            string userID = hsMessage.Data[IMessage.DataFields.UserID];
            string departmentID = hsMessage.Data[IMessage.DataFields.DepartmentID];

            ShutDownIfUserOrDepartmentHasChanged(userID, departmentID);
        }

        private bool ShutDownIfUserOrDepartmentHasChanged(string userID, string departmentID)
        {
            // Plain string comparison, so an ID that differs only in case or whitespace still
            // counts as changed and triggers shutdown.
            if (userID != _initialUserID || departmentID != _initialDepartmentID)
            {
                if(_isMonitorShuttingDown)
                {
                    // While the Monitor is shutting down it should ignore the user or department
                    // changed event and any other events.
                    return false;
                }

                HyperspaceMessagingManager.Log(TraceEventType.Critical, LogEntryType.Warning, "User or department changed. Inform the client so that it can close the Epic Monitor.");

                // Set before the event fires, so a reentrant message during the event does not
                // send a second shutdown request.
                _isMonitorShuttingDown = true;

                // The request is routed through the notification event rather than sent directly,
                // and carries an empty patient identity.
                NotificationManager.FireEvent(new MonitorEvent(MonitorEventTypes.LaunchedFromHyperspace_SendMessageToHyperspace, new PatientIdentification("", "", ""), string.Empty, HyperspaceMessagingManager.MessageIDs.IPICU_MONITOR_SHUT_DOWN_CLIENT));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Stops sending screen information to Hyperspace
        /// </summary>
        private void DesktopLocked()
        {
            _servicesAdapter.SecureScreen();
        }

        /// <summary>
        /// Handles the desktop unlocked message. No action is taken.
        /// </summary>
        /// <param name="hsMessage"></param>
        private void DesktopUnlocked(IMessage hsMessage)
        {
        }

        /// <summary>
        /// Acknowledges a successful launch on Hyperspace. Also used to set data after a failed connection attempt.
        /// </summary>
        /// <param name="hsMessage"></param>
        private void LaunchSucceededResponse(IMessage hsMessage)
        {
            // The layouts value is read only to make sure the field is present;
            // SetAvailableLayouts reads it again.
            string userID = hsMessage.Data[IMessage.DataFields.UserID];
            string departmentID = hsMessage.Data[IMessage.DataFields.DepartmentID];
            string layouts = hsMessage.Data[IMessage.DataFields.Layouts];

            // The baseline is set from this message, so the later WorkspaceActivated call compares
            // the message with itself and passes the check.
            _initialUserID = userID;
            _initialDepartmentID = departmentID;

            // If no layouts are valid, this starts shutdown and WorkspaceActivated then returns
            // early because of the shutting-down flag.
            SetAvailableLayouts(hsMessage);
            WorkspaceActivated(hsMessage);
        }

        private void SetAvailableLayouts(IMessage hsMessage)
        {
            string availableLayouts = hsMessage.Data[IMessage.DataFields.Layouts];

            // If there are no available layouts listed, show the error dialog and shut down
            if (string.IsNullOrWhiteSpace(availableLayouts))
            {
                _servicesAdapter.ShowNoLayoutsErrorBox();
                ShutDownIfNoAvailableOrValidLayoutsFromHyperspace();
                return;
            }

            // Empty segments are kept, e.g. "A~~B" gives "A", "", "B"; the services adapter
            // decides which IDs are valid.
            List<string> potentialLayoutIDs = availableLayouts.Split(LAYOUT_SEPARATOR).ToList();
            HyperspaceMessagingManager.LogPotentialLayoutsFromHyperspace(potentialLayoutIDs);

            AvailableLayouts[] layouts = _servicesAdapter.SetAvailableLayouts(potentialLayoutIDs);
            HyperspaceMessagingManager.LogSetLayoutsFromHyperspace(layouts);

            // If the potential layouts do not match any valid layouts, show the error dialog and shut down
            if (layouts.Length == 0)
            {
                _servicesAdapter.ShowNoLayoutsErrorBox();
                ShutDownIfNoAvailableOrValidLayoutsFromHyperspace();
            }
        }

        private void ShutDownIfNoAvailableOrValidLayoutsFromHyperspace()
        {
            // Guards against sending the shutdown request twice, since it can also come from a
            // user or department change.
            if (!_isMonitorShuttingDown)
            {
                // Shut down since there are no available layouts
                _isMonitorShuttingDown = true;

                HyperspaceMessagingManager.Log(TraceEventType.Critical, LogEntryType.Warning, "No valid layouts available. Inform the client so that it can shut down the Epic Monitor.");

                NotificationManager.FireEvent(new MonitorEvent(MonitorEventTypes.LaunchedFromHyperspace_SendMessageToHyperspace, new PatientIdentification("", "", ""), string.Empty, HyperspaceMessagingManager.MessageIDs.IPICU_MONITOR_SHUT_DOWN_CLIENT));
            }
        }
    }
}
