using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.Services;
using System.Collections.Generic;
using System.Diagnostics;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    /// <summary>
    /// This factory is used to create NotificationViewModels from MonitorEvents
    /// </summary>
    public class NotificationViewModelFactory : INotificationViewModelFactory
    {
        /// <summary>
        /// The width of the attached waveform when displaying a notification inline in the Notifications control card
        /// </summary>
        public const double WAVEFORM_WIDTH_INLINE = 400;
        /// <summary>
        /// The width of the attached waveform when displaying a notification expanded in the Notifications control card
        /// </summary>
        public const double WAVEFORM_WIDTH_EXPANDED = 1800;
        /// <summary>
        /// The workflow name used when logging notification generation
        /// </summary>
        public const string WORKFLOW_GENERATE_NOTIFICATION_FROM_EVENT = "Generate Notification";

        private INotificationModelFactory _notificationModelFactoryInstance;
        private INotificationConfigurationFactory _notificationConfigurationFactoryInstance;

        private static INotificationViewModelFactory _instance;

        /// <summary>
        /// The instance of the NotificationViewModelFactory
        /// </summary>
        public static INotificationViewModelFactory Instance
        {
            get
            {
                // The instance is created on first access and uses the zero-args constructor, so
                // no mappings are set until UpdateEventMappings and UpdateSeverityMappings are
                // called.
                if (_instance == null)
                {
                    _instance = new NotificationViewModelFactory();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Keyed by workflow name. Only one timing per workflow name is tracked at a time.
        /// </summary>
        private Dictionary<string, Stopwatch> _stopwatchesForCurrentWorkflows = new Dictionary<string, Stopwatch>();

        /// <summary>
        /// A zero args constructor for the NotificationViewModelFactory
        /// </summary>
        public NotificationViewModelFactory()
        {
            _notificationModelFactoryInstance = new NotificationModelFactory();
            _notificationConfigurationFactoryInstance = new NotificationConfigurationFactory();
        }

        /// <summary>
        /// Constructor for NotificationViewModelFactory
        /// </summary>
        /// <param name="startEndMaps">The event to severity mappings</param>
        /// <param name="colorIconMaps">The severity to icon/color mapping</param>
        public NotificationViewModelFactory(StartEndECF[] startEndMaps, ColorIconECF[] colorIconMaps)
            : this()
        {
            // This runs after this() has created the default configuration factory, so the
            // mappings are stored there.
            UpdateEventMappings(startEndMaps);
            UpdateSeverityMappings(colorIconMaps);
        }

        /// <summary>
        /// Alternate constructor for NotificationViewModelFactory. Created for unit testing purposes. 
        /// </summary>
        /// <param name="notificationModelFactoryInstance"></param>
        /// <param name="notificationConfigurationFactoryInstance"></param>
        internal NotificationViewModelFactory(INotificationModelFactory notificationModelFactoryInstance, INotificationConfigurationFactory notificationConfigurationFactoryInstance)
        {
            // This constructor does not chain to this(). Either argument may be null, and every
            // use of the two factories below is null-conditional. A null configuration factory
            // makes the update calls do nothing and the getters return null.
            _notificationModelFactoryInstance = notificationModelFactoryInstance;
            _notificationConfigurationFactoryInstance = notificationConfigurationFactoryInstance;
        }

        /// <summary>
        /// Updates the event mappings, creating new StartEndMaps
        /// </summary>
        /// <param name="startEndMaps">The StartEndECFs used to create event mappings</param>
        public void UpdateEventMappings(StartEndECF[] startEndMaps)
        {
            // If there is no configuration factory, the mappings are ignored without an error.
            _notificationConfigurationFactoryInstance?.UpdateStartEndEventMappings(startEndMaps);
        }

        /// <summary>
        /// Updates the severity mappings, creating new ConfigurationMaps
        /// </summary>
        /// <param name="colorIconMaps">The ColorIconECFs used to create severity mappings</param>
        public List<ColorIconECF> UpdateSeverityMappings(ColorIconECF[] colorIconMaps)
        {
            if (_notificationConfigurationFactoryInstance != null)
            {
                return _notificationConfigurationFactoryInstance.UpdateSeverityMappings(colorIconMaps);
            }
            return null;
        }

        /// <summary>
        /// Gets the event mapping EventIDs
        /// </summary>
        /// <returns>A list of EventIDs</returns>
        public List<string> GetStartEvents()
        {
            return _notificationConfigurationFactoryInstance?.GetStartEvents();
        }

        /// <summary>
        /// Gets the event mapping End EventIDs
        /// </summary>
        /// <returns>A list of EventIDs</returns>
        public List<string> GetEndEvents()
        {
            return _notificationConfigurationFactoryInstance?.GetEndEvents();
        }

        /// <summary>
        /// Generates a notification view model from a monitor event
        /// </summary>
        /// <param name="monitorEvent">The monitor event to generate the view model from</param>
        /// <returns></returns>
        public BaseNotificationViewModel GenerateNotificationFromEvent(MonitorEvent monitorEvent)
        {
            LogWorkflowStart(WORKFLOW_GENERATE_NOTIFICATION_FROM_EVENT);
            // Every return path calls LogWorkflowEnd, so each start entry gets a matching timing
            // entry and EndLog. This holds even when no view model is produced.
            if (monitorEvent == null || monitorEvent.EventType == MonitorEventTypes.None)
            {
                LogWorkflowEnd(WORKFLOW_GENERATE_NOTIFICATION_FROM_EVENT);
                return null;
            }

            // Get the corresponding model
            BaseNotificationModel notificationModel = _notificationModelFactoryInstance?.GenerateModelFromEvent(monitorEvent);
            if (notificationModel == null)
            {
                LogWorkflowEnd(WORKFLOW_GENERATE_NOTIFICATION_FROM_EVENT);
                return null;
            }
            
            // Generate the view model from the model
            BaseNotificationViewModel viewModel = null;
            NotificationConfigurationFactory.StartEndMap eventMapping = null;
            NotificationConfigurationFactory.ConfigurationMap configuration = null;
            switch (monitorEvent.EventType)
            {
                case MonitorEventTypes.Event:
                    // If the model is not a PatientListNotificationModel, the cast yields null and
                    // the method returns null.
                    PatientListNotificationModel patientListNotificationModel = notificationModel as PatientListNotificationModel;
                    if (patientListNotificationModel != null)
                    {
                        eventMapping = _notificationConfigurationFactoryInstance?.GetStartEndEventConfigurationForEvent(patientListNotificationModel.StartEventID);
                        // With no event mapping, a null severity is passed here. The check below
                        // then drops the event whatever this returns.
                        configuration = _notificationConfigurationFactoryInstance?.GetConfigurationForSeverity(eventMapping?.Severity);
                        // A view model is built only when both the event mapping and the severity
                        // configuration exist. Otherwise the result is null.
                        if (configuration != null && eventMapping != null)
                        {
                            viewModel = new PatientListNotificationViewModel(patientListNotificationModel, eventMapping, configuration);
                        }
                    }
                    break;
                case MonitorEventTypes.UserNotification:
                    BaseUserNotificationModel userNotificationModel = notificationModel as BaseUserNotificationModel;
                    if (userNotificationModel != null)
                    {
                        // User notifications are mapped by priority rather than through the
                        // start/end event mappings.
                        viewModel = GenerateUserNotification(userNotificationModel);
                    }
                    break;
                default:
                    break;
            }
            LogWorkflowEnd(WORKFLOW_GENERATE_NOTIFICATION_FROM_EVENT);
            return viewModel;
        }

        /// <summary>
        /// Creates a BaseUserNotificationViewModel from a BaseUserNotificationModel
        /// </summary>
        /// <param name="model">The BaseUserNotificationModel to convert to a BaseUserNotificationViewModel</param>
        /// <returns></returns>
        private BaseUserNotificationViewModel GenerateUserNotification(BaseUserNotificationModel model)
        {
            if (model == null)
            {
                return null;
            }

            BaseUserNotificationViewModel viewModel = null;
            NotificationConfigurationFactory.ConfigurationMap severityMap = null;

            switch (model.NotificationType)
            {
                // These three alert types share one priority-based configuration. Any other user
                // notification type produces null.
                case UserNotificationType.OrganizationalAlert:
                case UserNotificationType.DeviceAlert:
                case UserNotificationType.NurseCall:
                    AlertNotificationModel alertModel = model as AlertNotificationModel;
                    if (alertModel != null)
                    {
                        // If no configuration exists for this priority, no view model is created.
                        severityMap = _notificationConfigurationFactoryInstance?.GetConfigurationForPriority(alertModel.Priority);
                        if (severityMap != null)
                        {
                            viewModel = new AlertNotificationViewModel(alertModel, severityMap);
                        }
                    }
                    break;
                default:
                    break;
            }

            return viewModel;
        }

        private void LogWorkflowStart(string workflow)
        {
            // Closes any run of this workflow that is still timing before a new one starts, so an
            // earlier run that never reached its end is logged and ended rather than overwritten.
            LogWorkflowEnd(workflow);
            WorkflowLogging.Log(new WorkflowLogRequest()
            {
                ID = string.Empty,
                Workflow = workflow
            });
            // Replaces any earlier stopped or null entry with a fresh running stopwatch, so each
            // call to GenerateNotificationFromEvent is timed on its own.
            _stopwatchesForCurrentWorkflows[workflow] = Stopwatch.StartNew();
        }

        private void LogWorkflowEnd(string workflow)
        {
            if (_stopwatchesForCurrentWorkflows.ContainsKey(workflow))
            {
                if (_stopwatchesForCurrentWorkflows[workflow]?.IsRunning ?? false)
                {
                    _stopwatchesForCurrentWorkflows[workflow].Stop();
                    WorkflowLogging.Log(new WorkflowLogRequest()
                    {
                        ID = string.Empty,
                        Workflow = workflow,
                        ClientExecutionTime = _stopwatchesForCurrentWorkflows[workflow].ElapsedMilliseconds / 1000
                    });
                    WorkflowLogging.EndLog(string.Empty, workflow);
                    // The entry is set to null rather than removed. A later end call then finds
                    // the key but no running stopwatch, so it logs nothing again.
                    _stopwatchesForCurrentWorkflows[workflow] = null;
                }
            }
        }
    }
}
