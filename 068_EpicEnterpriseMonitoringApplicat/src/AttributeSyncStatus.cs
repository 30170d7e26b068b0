/*
 * Lists sync states, each tagged with a Description equal to its member name.
 */
using System.ComponentModel;

namespace Epic.EnterpriseMonitoring.ApplicationData
{
    public enum AttributeSyncStatus
    {
        [Description("NotSynced")]
        NotSynced,
        [Description("RedAlertSynced")]
        RedAlertSynced
    }
}
