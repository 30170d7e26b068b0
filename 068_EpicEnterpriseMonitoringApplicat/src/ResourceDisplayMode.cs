using System.ComponentModel;

namespace Epic.EnterpriseMonitoring.ApplicationData
{
    /// <summary>
    /// Enumerates the possible values for ResourceDisplayMode (which we use for the dashboard and other displays)
    /// </summary>
    public enum ResourceDisplayMode
    {
        /// <summary>
        /// Always hide the resource.
        /// </summary>
        [Description("Never display")]
        Never = 0,

        /// <summary>
        /// Hide the resource when there is no data for the resource.
        /// </summary>
        [Description("Display if recent data")]
        IfRecentData = 2,

        /// <summary>
        /// Always show the resource.
        /// </summary>
        [Description("Always display")]
        Always = 4
    }
}
