/*
 * Contract for auditing the usage of a list of client ID strings.
 */
using System.Collections.Generic;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public interface IClientIDUsageTrackerFactory
    {
        void AuditUsage(List<string> clientIDs);
    }
}
