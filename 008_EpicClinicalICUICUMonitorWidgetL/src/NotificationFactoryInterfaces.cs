using System.Collections.Generic;
using Epic.Clinical.ICU.ICUMonitor.Services;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    /// <summary>
    /// Builds notification models from monitor events.
    /// </summary>
    public interface INotificationModelFactory
    {
        BaseNotificationModel GenerateModelFromEvent(MonitorEvent monitorEvent);
    }

    /// <summary>
    /// The configured start/end events and the colours and icons of severities and priorities.
    /// </summary>
    public interface INotificationConfigurationFactory
    {
        void UpdateStartEndEventMappings(StartEndECF[] startEndMaps);
        List<string> GetStartEvents();
        List<string> GetEndEvents();
        NotificationConfigurationFactory.StartEndMap GetStartEndEventConfigurationForEvent(string startEventID);
        List<ColorIconECF> UpdateSeverityMappings(ColorIconECF[] colorIconMaps);
        NotificationConfigurationFactory.ConfigurationMap GetConfigurationForSeverity(string severity);
        NotificationConfigurationFactory.ConfigurationMap GetConfigurationForPriority(string priority);
    }

    /// <summary>
    /// Builds the notification view models the notification centre shows.
    /// </summary>
    public interface INotificationViewModelFactory
    {
        void UpdateEventMappings(StartEndECF[] startEndMaps);
        List<ColorIconECF> UpdateSeverityMappings(ColorIconECF[] colorIconMaps);
        List<string> GetStartEvents();
        List<string> GetEndEvents();
        BaseNotificationViewModel GenerateNotificationFromEvent(MonitorEvent monitorEvent);
    }
}
