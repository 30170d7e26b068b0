using Epic.Clinical.ICU.ICUMonitor.Services;

using System;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    /// <summary>
    /// Notification data model factory class
    /// </summary>
    public class NotificationModelFactory : INotificationModelFactory
    {
        /// <summary>
        /// User notification event type string
        /// </summary>
        internal const string USERNOTIFICATION_EVENTTYPE = "PushNotificationEventType";

        /// <summary>
        /// User notification user ID string
        /// </summary>
        internal const string USERNOTIFICATION_USERID = "UserID";

        /// <summary>
        /// User notification ID string
        /// </summary>
        internal const string USERNOTIFICATION_NOTIFICATIONID = "NotificationID";

        /// <summary>
        /// User notification UUID string
        /// </summary>
        internal const string USERNOTIFICATION_UUID = "UUID";

        /// <summary>
        /// User notification new status string
        /// </summary>
        internal const string USERNOTIFICATION_NEWSTATUS = "NewStatus";

        /// <summary>
        /// User notification override sound
        /// </summary>
        internal const string USERNOTIFICATION_OVERRIDESOUND = "OverrideSound";

        /// <summary>
        /// Dismissed user notification status string
        /// </summary>
        internal const string USERNOTIFICATION_STATUS_DISMISSED = "4";

        /// <summary>
        /// Service layer instance
        /// </summary>
        private IServiceLayer _serviceLayerInstance;

        #region Constructors
        /// <summary>
        /// Default Constructor
        /// </summary>
        public NotificationModelFactory()
        {
            _serviceLayerInstance = ServiceLayer.Instance;
        }

        /// <summary>
        /// Basic Constructor for testing
        /// </summary>
        /// <param name="serviceLayerInstance">Instance of service layer</param>
        internal NotificationModelFactory(IServiceLayer serviceLayerInstance)
        {
            _serviceLayerInstance = serviceLayerInstance;
        }
        #endregion

        /// <inheritdoc />
        public BaseNotificationModel GenerateModelFromEvent(MonitorEvent monitorEvent)
        {
            // Unknown or missing events give null, which callers must treat as "no notification".
            if (monitorEvent == null || monitorEvent.EventType == MonitorEventTypes.Unknown)
            {
                return null;
            }

            BaseNotificationModel modelToReturn = null;

            switch (monitorEvent.EventType)
            {
                case MonitorEventTypes.Notification_PatientList:
                    modelToReturn = new PatientListNotificationModel(monitorEvent);
                    break;
                case MonitorEventTypes.Notification_UserNotification:
                    modelToReturn = GenerateUserNotification(monitorEvent);
                    break;
                // Any other event type gives null.
                default:
                    // Catch any other Notification_ types that may be introduced and haven't been handled yet.
                    break;
            }

            return modelToReturn;
        }

        /// <summary>
        /// Generates the user notification from the <see cref="MonitorEvent"/>
        /// </summary>
        /// <param name="monitorEvent">Monitor event</param>
        /// <returns>User Notification model</returns>
        private BaseUserNotificationModel GenerateUserNotification(MonitorEvent monitorEvent)
        {
            string eventType;
            string userID;
            string notificationID;
            string UUID;
            string overrideSound;

            // All four identifiers must be present before the server is queried; the sound
            // override is optional.
            bool isParamsValid = TryGetNotificationValues(monitorEvent, out eventType, out userID, out notificationID, out UUID, out overrideSound);
            if (!isParamsValid)
            {
                return null;
            }

            LoadUserNotificationResponse responseFromSP;
            try
            {
                // The arguments are joined with '^', so a value that itself holds '^' or '=' would
                // split the command string apart.
                string argsString = string.Format("Type={0}^UserID={1}^PNNID={2}^UUID={3}", eventType, userID, notificationID, UUID);
                // Any failure, whether an exception or a response of the wrong type, is turned
                // into null rather than passed up to the caller.
                responseFromSP = _serviceLayerInstance.ExecuteCommand("LoadUserNotification", argsString) as LoadUserNotificationResponse;
                if (responseFromSP == null)
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }

            BaseUserNotificationModel modelToReturn = null;
            // eventType is known here to be a defined numeric enum value, because
            // TryGetNotificationValues checked it, so this parse cannot fail.
            UserNotificationType notificationType = (UserNotificationType)Enum.Parse(typeof(UserNotificationType), eventType);
            switch (notificationType)
            {
                // These three types share the alert model; any other defined type gives null even
                // though the server was already called.
                case UserNotificationType.Alert:
                case UserNotificationType.EngineRestartLostData:
                case UserNotificationType.NurseCall:
                    modelToReturn = new AlertNotificationModel(monitorEvent, responseFromSP, overrideSound);
                    break;
                default:
                    break;
            }

            if (modelToReturn != null)
            {
                // Replaces the Alert type set by the model's constructor with the actual parsed
                // type.
                modelToReturn.NotificationType = notificationType;
            }

            return modelToReturn;
        }
        
        /// <summary>
        /// <see cref="MonitorEvent"/> containing UserNotification event data will have userID and pnnID as strings in the event data dictionary
        /// This method attempts to pull those strings into variables to be used.
        /// </summary>
        /// <param name="monitorEvent">Monitor event</param>
        /// <param name="eventType">User notification type</param>
        /// <param name="userID">User notification user ID</param>
        /// <param name="notificationID">User notification ID</param>
        /// <param name="UUID">User notification UUID</param>
        /// <param name="overrideSound">User notification override sound</param>
        /// <returns>Whether all required values were found and valid</returns>
        private bool TryGetNotificationValues(MonitorEvent monitorEvent, out string eventType, out string userID, out string notificationID, out string UUID, out string overrideSound)
        {
            // Missing event data counts as invalid; every out value is set to null to meet the out
            // contract.
            if (monitorEvent.EventData == null)
            {
                eventType = userID = notificationID = UUID = overrideSound = null;
                return false;
            }

            monitorEvent.EventData.TryGetValue(USERNOTIFICATION_EVENTTYPE, out eventType);
            monitorEvent.EventData.TryGetValue(USERNOTIFICATION_USERID, out userID);
            monitorEvent.EventData.TryGetValue(USERNOTIFICATION_NOTIFICATIONID, out notificationID);
            monitorEvent.EventData.TryGetValue(USERNOTIFICATION_UUID, out UUID);
            monitorEvent.EventData.TryGetValue(USERNOTIFICATION_OVERRIDESOUND, out overrideSound);

            int typeValue;
            // The type has to be an integer string that maps to a defined enum member. For example
            // "1" passes only if some member equals 1, and a name such as "Alert" fails.
            if(String.IsNullOrWhiteSpace(eventType) || !int.TryParse(eventType, out typeValue) || !Enum.IsDefined(typeof(UserNotificationType), typeValue))
            {
                return false;
            }

            if(String.IsNullOrWhiteSpace(userID))
            {
                return false;
            }

            if (String.IsNullOrWhiteSpace(notificationID))
            {
                return false;
            }

            if (String.IsNullOrWhiteSpace(UUID))
            {
                return false;
            }

            return true;
        }
    }
}
