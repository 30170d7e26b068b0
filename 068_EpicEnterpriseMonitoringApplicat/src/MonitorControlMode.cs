using System.ComponentModel;

namespace Epic.EnterpriseMonitoring.ApplicationData
{
    /// <summary>
    /// Each member's Description text is the display name; the Cache member is labelled "ODB", so
    /// text lookups by name and by description differ.
    /// </summary>
    public enum MonitorControlMode
    {
        /// <summary>End devices must contact a cache to obtain their alarm state </summary>
        [Description("ODB")]
        Cache,

        /// <summary>End devices query the alarm state on server(s) that have naming references to Windows servers </summary>
        [Description("Windows")]
        Windows,

        /// <summary>End devices query the alarm state on server(s) that have naming references to VSphere servers </summary>
        [Description("vSphere")]
        VSphere
    }
}
